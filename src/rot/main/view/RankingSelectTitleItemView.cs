/*
 * Renders one selectable title row in the title selection popup. Show looks up the title's config
 * by typeIndex, hides the row if the config is missing, and otherwise fills in the description and
 * held duration. It also turns on the toggle for the title that is currently equipped. GetId
 * returns the typeIndex from the last successful Show.
 */
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
    public class RankingSelectTitleItemView : MonoBehaviour
    {
        public UIToggle toggle;
        public UILabel descLb;
        public UILabel timeLb;
        public RankingTitleView titleView;

        /// <summary>
        /// Read by RankingSelectTitlePopup.Confirm to learn which title was chosen.
        /// </summary>
        int titleIndexId;

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void Show(RankingTitleData data, int currentTitleIndex)
        {
            NGUITools.SetActive(gameObject, true);
            RankingTitleInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(data.typeIndex);

            if (info == null)
            {
                // With no config entry the row is hidden, and titleIndexId keeps its earlier
                // value.
                Hide();
                return;
            }

            titleIndexId = data.typeIndex;
            if (titleIndexId == currentTitleIndex)
            {
                // The toggle is only switched on here, never off, so other rows rely on the toggle
                // group to turn themselves off.
                toggle.value = true;
            }

            descLb.text = string.Format(Localization.Get(info.desc), info.GetValue());
            // The held duration is the current UTC time minus the title's start time.
            timeLb.text = string.Format(LocalizationText.RANKING_TITLE_HOLD_DURATION, Utils.LongTimeToString(Utils.GetCurrentTimeUTC() - data.startTime, 2, 0, true));
            titleView.Show(data);
        }

        public int GetId()
        {
            return titleIndexId;
        }
    }
}
