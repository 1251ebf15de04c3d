/*
 * Shows the hero class info popup with no argument; the overrides return its prefab path, an empty
 * inject name and the UI_2 popup camera.
 */
using UnityEngine;

public class ShowHeroClassInfoPopupCmd : BaseShowPopupCmd {

	public ShowHeroClassInfoPopupCmd()
	{

	}

	public override void Execute ()
	{	
		HeroClasInfoPopup popup = GetInstance<HeroClasInfoPopup>();
		popup.Show();
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/HeroClassInfoPopup";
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
