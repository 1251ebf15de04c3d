/*
 * Applies a ranking title change from the server. The title id is logged as its enum name and
 * stored in the player's ranking title data. That data is passed to the ranking cache, and the
 * ranking view is refreshed.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnReceiveChangeRankingTitleCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            int titleId = obj.GetInt("rankingTitleId");
            DLog.Log("current Title: " + (RankingTitleType)titleId, Color.yellow);

            UserRankingTitleData userRankingTitleData = Service.Get<UserData>().userRankingTitleData;
            // The player's title data object is changed in place before UpdateUserTitle, so the
            // cache receives the new id.
            userRankingTitleData.curTitleId = titleId;
            Service.Get<RankingCacheData>().UpdateUserTitle(userRankingTitleData);
            Service.Get<SignalManager>().refreshRankingSignal.Dispatch();
        }
    }
}
