/*
 * Builds the rule list for one ranking board. Start reads the configured titles for this board
 * type, adds one row prefab per title, and fills each collected row with the title at the same
 * index.
 */
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
    public class RankingRuleBoardView : MonoBehaviour
    {
        public RankingTabType type;
        public UITable container;

        RankingRuleTitleInfoView[] infoViews;

        void Start()
        {
            RankingTitleInfo[] titles = Service.Get<ConfigManager>().GetRankingConfig().GetTitlesOfBoard(type);
            // The prefab is loaded from a Resources path, so it must exist under a Resources
            // folder at that path.
            GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Ranking/RankingRuleTitleInfoView");
            for (int i = 0; i < titles.Length; i++)
            {
                NGUITools.AddChild(container.gameObject, prefab);
            }
            // Relayout runs right after the rows are added and before they are filled with data.
            container.Reposition();

            // Passing true includes inactive rows, and the rows are returned in child order, which
            // matches the order of titles.
            infoViews = GetComponentsInChildren<RankingRuleTitleInfoView>(true);
            for (int i = 0; i < infoViews.Length; i++)
            {
                infoViews[i].Show(titles[i]);
            }
        }
    }
}
