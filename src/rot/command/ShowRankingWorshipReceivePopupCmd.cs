/*
 * Shows the worship-receive popup with the worship data cached in RankingCacheData plus the
 * injected notify parameter. No request is made here, so it shows whatever the cache holds at that
 * moment.
 */
using UnityEngine;
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.view;
using rot.main.telvodexager;

namespace rot.command
{
    public class ShowRankingWorshipReceivePopupCmd : BaseShowPopupCmd
    {
        public ShowRankingWorshipReceivePopupCmd()
        {
        }
        
        /// <summary>
        /// Passed to Show as the second argument, after the cached worship data.
        /// </summary>
        [Inject]
        public ShowPopupNotifyParameter parameter { get; set; }

        public override void Execute()
        {
            var refPopup = GetInstance<RankingWorshipReceivePopup>();
            refPopup.Show(Service.Get<RankingCacheData>().GetCacheWorshipReceive(), parameter);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Ranking/RankingWorshipReceivePopup";
        }

        protected override string GetInjectName()
        {
            return "RankingWorshipReceivePopup";
        }
    }
}
