/*
 * Tab for the initial rewards. Show activates it and loads the new-rank reward columns from
 * SecondArenaConfig. It gives each row view the column at the row's sibling index, then hands the
 * whole list to SimpleWrapContent.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
    public class SecondArenaRewardInfoInitialView : MonoBehaviour
    {
        SimpleWrapContent simpleWrapContent;
        SecondArenaRewardInfoInitialRowView[] initialRewardsRowViews;

        void Awake()
        {
            simpleWrapContent = GetComponent<SimpleWrapContent>();
            // Passing true includes inactive children, so rows that start hidden are found too.
            initialRewardsRowViews = GetComponentsInChildren<SecondArenaRewardInfoInitialRowView>(true);
        }

        public void Show(SecondArenaRewardType secondArenaRewardType)
        {
            NGUITools.SetActive(gameObject, true);
            List<WrapContentData> list = Service.Get<rot.config.SecondArenaConfig>().GetNewRankRewardsData();
            foreach (var slot in initialRewardsRowViews)
            {
                // There must be at least as many columns as sibling positions. A row at sibling
                // index 4 with only 3 columns throws.
                slot.Show(list[slot.transform.GetSiblingIndex()]);
            }
            simpleWrapContent.Setup(list);     
        }

        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
