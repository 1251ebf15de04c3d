/*
 * Shows the add-friend popup for one ranking board entry, passing the injected
 * RankingBoardItemData straight to Show; the overrides give the popup's prefab path and inject
 * name.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;

namespace rot.command
{
    public class ShowRankingTapAddFriendPopupCmd : BaseShowPopupCmd
    {
        public ShowRankingTapAddFriendPopupCmd()
        {
        }
        
        /// <summary>
        /// Filled by injection before Execute runs, which passes it on unchanged.
        /// </summary>
        [Inject]
        public RankingBoardItemData rankingBoardItemData { get; set; }

        public override void Execute()
        {
            var refPopup = GetInstance<RankingTapAddFriendPopup>();
            refPopup.Show(rankingBoardItemData);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Ranking/RankingTapAddFriendPopup";
        }

        protected override string GetInjectName()
        {
            return "RankingTapAddFriendPopup";
        }
    }
}
