/*
 * Opens the ranking title selection popup: GetInstance supplies the RankingSelectTitlePopup, whose
 * prefab path and inject name come from the overrides below, and Show takes no arguments.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.view;
using rot.main.telvodexager;

namespace rot.command
{
    public class ShowRankingSelectTitlePopupCmd : BaseShowPopupCmd
    {
        public ShowRankingSelectTitlePopupCmd()
        {
        }

        public override void Execute()
        {
            var refPopup = GetInstance<RankingSelectTitlePopup>();
            refPopup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Ranking/RankingSelectTitlePopup";
        }

        protected override string GetInjectName()
        {
            return "RankingSelectTitlePopup";
        }
    }
}
