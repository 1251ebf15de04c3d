/*
 * Fills one rule row with a title's rank number, localized name, bonus text and icon.
 */
using rot.config;
using UnityEngine;

namespace rot.main.view
{
    public class RankingRuleTitleInfoView : MonoBehaviour
    {
        public UILabel lbRank;
        public UILabel lbRankSub;
        public UILabel lbTitle;
        public UILabel lbBonus;
        public UISprite iconTitle;

        public void Show(RankingTitleInfo titleInfo)
        {
            lbRank.text = titleInfo.rank.ToString();
            // GetSubString returns string.Empty for every rank, so the sub label is cleared.
            lbRankSub.text = GetSubString(titleInfo.rank);
            lbTitle.text = Localization.Get(titleInfo.name);
            // The localized description is a format string whose first placeholder receives the
            // title's configured value.
            lbBonus.text = string.Format(Localization.Get(titleInfo.desc), titleInfo.GetValue());
            iconTitle.spriteName = titleInfo.icon;
            // Resizes the sprite to its native pixel size after the sprite name changes.
            iconTitle.MakePixelPerfect();
        }

        string GetSubString(int rank)
        {
            return string.Empty;
        }
    }
}
