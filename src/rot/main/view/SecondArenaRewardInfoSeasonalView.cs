/*
 * Tab for the end-of-season rewards. Show activates it and loads the end-season reward columns
 * from SecondArenaConfig. It gives each row view the column at the row's sibling index, then hands
 * the whole list to SimpleWrapContent.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using UnityEngine;

namespace rot.main.view
{
    public class SecondArenaRewardInfoSeasonalView : MonoBehaviour
    {
        SimpleWrapContent simpleWrapContent;
        SecondArenaRewardInfoSeasonalRowView[] secondArenaRewardInfoSeasonalRowViews;

        void Awake()
        {
            simpleWrapContent = GetComponent<SimpleWrapContent>();
            // Passing true includes inactive children, so rows that start hidden are found too.
            secondArenaRewardInfoSeasonalRowViews = GetComponentsInChildren<SecondArenaRewardInfoSeasonalRowView>(true);
        }

        public void Show(SecondArenaRewardType secondArenaRewardType)
        {
            NGUITools.SetActive(gameObject, true);
            List<WrapContentData> list = Service.Get<rot.config.SecondArenaConfig>().GetEndSeasonRewardsData();

            foreach (var slot in secondArenaRewardInfoSeasonalRowViews)
            {
                // There must be at least as many columns as sibling positions, or this indexing
                // throws.
                slot.Show(list[slot.transform.GetSiblingIndex()]);
            }
            // Setup receives the full list after the direct fills, including any columns beyond
            // the number of child rows.
            simpleWrapContent.Setup(list);     
        }

        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
