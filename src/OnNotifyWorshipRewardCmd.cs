/*
 * Records worship rewards from a server notice: the clover total is divided by the configured
 * clovers per worship, and the count and total are both cached.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

public class OnNotifyWorshipRewardCmd : Command
{
	[Inject]
	public ISFSObject data { get; set; }
	public override void Execute()
	{
		int cloverNum = data.GetInt ("clover");

		DLog.Log("NOTIFY WORSHIP REWARD: num of clover: " + cloverNum, Color.green);

		// Integer division drops any remainder, so 25 clovers at 10 per worship gives 2 worships.
		int numOfWorshipReceived = cloverNum / Service.Get<ConfigManager> ().GetRankingConfig ().GetRankingConstants ().cloverPerWorship;

		Service.Get<RankingCacheData>().SetCacheWorshipReceive(new RankingWorshipReceiveParameters(numOfWorshipReceived, cloverNum));
	}
}
