// Opens the draw shop, which is the resources shop on its draw cards (gold) tab.

public class ShowDrawShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<ResourcesShopPopup>().ShowGoldShop();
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
