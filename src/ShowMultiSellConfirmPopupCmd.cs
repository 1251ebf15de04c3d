// Opens the confirmation of selling the items picked in the inventory.
public class ShowMultiSellConfirmPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<MultiSellConfirmPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/MultiSellConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "MultiSellConfirmPopup";
	}
}
