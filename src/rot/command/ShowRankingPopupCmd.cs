/*
 * Shows the ranking popup on the injected board type and does nothing when the constant config
 * disables the ranking system. A leaderboard request is sent first only when RankingCacheData says
 * its data needs refreshing. The popup is shown right away without waiting for that reply.
 */
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;

namespace rot.command
{
    public class ShowRankingPopupCmd : BaseShowPopupCmd
    {
        public ShowRankingPopupCmd()
        {
        }
        
        [Inject]
        public ShowRankingPopupParameters param { get; set; }

        public override void Execute()
        {
            if(!Service.Get<ConfigManager>().GetConstantConfig().enableRankingSystem)
                return;
            
            if (Service.Get<RankingCacheData>().IsNeededRefreshData())
            {
                Service.Get<SignalManager>().sendRankingLeaderboardRequestSignal.Dispatch();
            }
            
            var refPopup = GetInstance<RankingPopup>();
            refPopup.Show(param.boardType);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Ranking/RankingPopup";
        }

        protected override string GetInjectName()
        {
            return "RankingPopup";
        }
    }
}
