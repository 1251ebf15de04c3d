/*
 * Shows the sell item mask popup over the inventory area kept in GameStaticData.inventoryBound,
 * for the injected CollectType; the overrides give the prefab path, an empty inject name and the
 * UI_2 camera.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;

public class ShowSellItemMaskPopupCmd : BaseShowPopupCmd {

	[Inject]public CollectType type{get;set;}
	
	public ShowSellItemMaskPopupCmd()
	{
		
	}

	public override void Execute ()
	{
        GameStaticData gameStaticData = Service.Get<GameStaticData>();
        UIWidget taget = gameStaticData.inventoryBound;
        // The popup is created only while the bound's game object exists and is active; otherwise
        // the command shows nothing.
        if (taget.gameObject != null && NGUITools.GetActive(taget.gameObject))
        {
            SellItemMaskPopup sellItemMaskPopup = GetInstance<SellItemMaskPopup>();
            sellItemMaskPopup.Show(taget, type);
        }
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/SellItemMaskPopup";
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
