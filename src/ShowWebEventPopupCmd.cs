/*
 * Shows the web event popup with no argument; the overrides return its prefab path and an empty
 * inject name.
 */
using UnityEngine;

public class ShowWebEventPopupCmd : BaseShowPopupCmd {

	public ShowWebEventPopupCmd()
	{

	}

	public override void Execute ()
	{	
		WebEventPopup popup = GetInstance<WebEventPopup>();
		popup.Show();
	}

	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/WebEventPopup";
	}

	protected override string GetInjectName ()
	{
		return string.Empty;
	}
}
