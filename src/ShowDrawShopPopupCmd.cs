// Opens the draw shop, which is the resources shop on its first tab.

public class ShowDrawShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<ResourcesShopPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/ResourcesShopPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
