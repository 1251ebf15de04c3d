// Closes the dungeon briefing popup if it has been opened.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using UnityEngine;

public class HideDungeonBriefingPopupCmd : Command
{
	public override void Execute()
	{
		GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(DungeonBriefingPopup));
		if (popup != null)
		{
			popup.GetComponent<DungeonBriefingPopup>().Hide();
		}
	}
}
