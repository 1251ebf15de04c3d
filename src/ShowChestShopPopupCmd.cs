// Opens the chest shop, which is the resources shop on its first tab.

public class ShowChestShopPopupCmd : BaseShowPopupCmd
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
