// Opens the resources shop.

public class ShowResourcesShopPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// Show gets no argument, so the shop popup is opened with nothing from the caller.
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
