// Asks to confirm buying a coupon from a shop; the signal carries the shop's reply.
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

public class ShowCouponBuyConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShopItemProductInfo product { get; set; }

	[Inject]
	public Signal<ISFSObject> respondSignal { get; set; }

	public override void Execute()
	{
		GetInstance<CouponBuyConfirmPopup>().Show(product, respondSignal);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/CouponBuyConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
