/*
 * Shows the modify team mask popup with no argument; among the commands here that override the
 * camera, it is the one returning PopupCamera.NONE.
 */
using UnityEngine;
using rot.main.telvodexager;

public class ShowModifyTeamMaskPopupCmd : BaseShowPopupCmd {
	public ShowModifyTeamMaskPopupCmd()
	{
		
	}
	
	public override void Execute ()
	{
		ModifyTeamMaskPopup popup = GetInstance<ModifyTeamMaskPopup>();
		popup.Show();
	}
	
	protected override string GetAssetPath ()
	{
		return "GUIPrefabs/Popup/ModifyTeamMaskPopup";
	}
	
	protected override string GetInjectName ()
	{
		return string.Empty;
	}

	protected override PopupCamera GetCamera ()
	{
		return PopupCamera.NONE;
	}
}
