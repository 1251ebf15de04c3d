/*
 * Shows the scroll summon info popup for the injected CombineScrollCollectData; it matches the
 * confirm popup command except for its prefab path and its UI_2 camera instead of UI_3.
 */
using UnityEngine;

public class ShowScrollSummonInfoPopupCmd : BaseShowPopupCmd {

	[Inject] public CombineScrollCollectData combineScrollCollectData {get;set;}

	public ShowScrollSummonInfoPopupCmd()
	{

	}
	
	public override void Execute ()
	{
		ScrollSummonInfoPopup popup=GetInstance<ScrollSummonInfoPopup>();
		popup.Show(combineScrollCollectData);
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/ScrollSummonInfoPopup";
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
