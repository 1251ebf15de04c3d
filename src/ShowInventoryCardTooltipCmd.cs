/*
 * Shows the inventory card tooltip popup, passing the injected ShowInventoryCardTooltipParameter
 * straight to Show; the overrides return its prefab path and an empty inject name.
 */
using UnityEngine;

public class ShowInventoryCardTooltipCmd : BaseShowPopupCmd {

	[Inject] public ShowInventoryCardTooltipParameter parameter {get;set;}

	public ShowInventoryCardTooltipCmd()
	{

	}

	public override void Execute ()
	{	
		InventoryCardTooltipPopup popup = GetInstance<InventoryCardTooltipPopup>();
		popup.Show(parameter);
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/InventoryCardTooltipPopup";
	}

	protected override string GetInjectName ()
	{
		return string.Empty;
	}
}
