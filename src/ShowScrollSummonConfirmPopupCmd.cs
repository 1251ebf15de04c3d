/*
 * Shows the scroll summon confirm popup for the injected CombineScrollCollectData; the overrides
 * return a prefab path directly under GUIPrefabs, an empty inject name and the UI_3 camera.
 */
using UnityEngine;

public class ShowScrollSummonConfirmPopupCmd : BaseShowPopupCmd {

	[Inject]public CombineScrollCollectData scrollCollectData {get;set;}
	
	public ShowScrollSummonConfirmPopupCmd()
	{
		
	}

	public override void Execute ()
	{
		ScrollSummonConfirmPopup popup=GetInstance<ScrollSummonConfirmPopup>();
		popup.Show(scrollCollectData);
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/ScrollSummonConfirmPopup";
	}

	protected override string GetInjectName ()
	{
		return string.Empty;
	}

	protected override PopupCamera GetCamera ()
	{
		return PopupCamera.UI_3;
	}
}
