/*
 * Gets the RankingRulePopup instance from the base popup command, using the prefab path and inject
 * name returned below, and shows it with no arguments.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.view;
using rot.main.telvodexager;

namespace rot.command
{
    public class ShowRankingRulePopupCmd : BaseShowPopupCmd
    {
        public ShowRankingRulePopupCmd()
        {
        }

        public override void Execute()
        {
            var refPopup = GetInstance<RankingRulePopup>();
            refPopup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Ranking/RankingRulePopup";
        }

        protected override string GetInjectName()
        {
            return "RankingRulePopup";
        }
    }
}
