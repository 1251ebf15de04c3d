// Opens the crusade shop.

public class ShowCrusadeShopPopupCmd : BaseShowPopupCmd
{
	/// <summary>
	/// Gets the crusade shop popup through GetInstance and shows it with no arguments.
	/// </summary>
	public override void Execute()
	{
		GetInstance<CrusadeShopPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/CrusadeShopPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
