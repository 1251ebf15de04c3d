// Closes the equipment comparer popup if it has been opened.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

public class HideEquipmentComparerPopupCmd : Command
{
	public override void Execute()
	{
		GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentComparerPopup));
		if (popup != null)
		{
			popup.GetComponent<EquipmentComparerPopup>().Hide();
		}
	}
}
