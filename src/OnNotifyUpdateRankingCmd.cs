/*
 * Overwrites the local player's ranking title state with the values in an update-ranking packet:
 * the available titles count, the current title id and the title start times. The old count is
 * logged before it is overwritten.
 */
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnNotifyUpdateRankingCmd : Command
{
	[Inject]
	public ISFSObject data { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData> ();

		int availableTitles = data.GetInt ("availableTitles");

		DLog.Log("NOTIFY UPDATE RANKING: old available titles: " + userData.userRankingTitleData.availableTitles
			+ ", new available titles: " + availableTitles, Color.green);

		userData.userRankingTitleData.availableTitles = availableTitles;
		userData.userRankingTitleData.curTitleId = data.GetInt ("curTitleId");
		userData.userRankingTitleData.titleStartTime = data.GetIntArray ("titleStartTime");
	}
}
