// Closes the equipment info popup, the popup holding the equip buttons, if it has been opened.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using strange.extensions.command.impl;
using UnityEngine;

public class HideEquipEquipmentPopupCmd : Command
{
	public override void Execute()
	{
		GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentInfoPopup));
		if (popup != null)
		{
			popup.GetComponent<EquipmentInfoPopup>().Hide();
		}
	}
}
