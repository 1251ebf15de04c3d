// Asks to confirm buying a combine scroll from a shop; the signal carries the shop's reply.
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

public class ShowCombineScrollBuyConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShopItemProductInfo product { get; set; }

	[Inject]
	public Signal<ISFSObject> respondSignal { get; set; }

	public override void Execute()
	{
		GetInstance<CombineScrollBuyConfirmPopup>().Show(product, respondSignal);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/CombineScrollBuyConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
