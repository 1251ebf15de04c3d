// Asks to confirm buying a piece of equipment from a shop; the signal carries the shop's reply.
using rot.config;
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;

public class ShowEquipmentBuyConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShopItemProductInfo product { get; set; }

	[Inject]
	public Signal<ISFSObject> respondSignal { get; set; }

	public override void Execute()
	{
		GetInstance<EquipmentBuyConfirmPopup>().Show(product, respondSignal);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/EquipmentBuyConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "EquipmentBuyConfirmPopup";
	}
}
