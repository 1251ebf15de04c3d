// Opens the resources shop.

public class ShowResourcesShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<ResourcesShopPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ResourcesShopPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
