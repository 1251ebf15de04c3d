/*
 * Shows the inventory expansion popup for the injected CollectType, so one command serves each
 * inventory kind; the overrides return a prefab path under GUIPrefabs/Inventory, an empty inject
 * name and the UI_2 camera.
 */
using UnityEngine;
using rot.main.views.collect;

public class ShowInventoryExpansionPopupCmd : BaseShowPopupCmd {

	[Inject] public CollectType inventoryType {get;set;}

	public ShowInventoryExpansionPopupCmd()
	{

	}

	public override void Execute ()
	{
		InventoryExpansionPopup popup=GetInstance<InventoryExpansionPopup>();

		popup.Show(inventoryType);
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Inventory/InventoryExpansionPopup";
	}

	protected override string GetInjectName ()
	{
		return string.Empty;
	}

	protected override PopupCamera GetCamera ()
	{
		return PopupCamera.UI_2;
	}
}
