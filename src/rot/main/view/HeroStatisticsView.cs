/*
 * Fills one hero's battle statistics card from values the caller passes in: quality frame,
 * portrait, HP and damage bars, skill and bonus-effect counts, and a death marker. Hide blanks
 * every one of these widgets.
 */
using UnityEngine;

namespace rot.main.view
{
    public class HeroStatisticsView : MonoBehaviour
    {

        public UISprite quality;
        public UISprite icon;
        public UIProgressBar hpBar;
        public UIProgressBar damageBar;

        public UISprite skillIcon;
        public UILabel skillCount;

        public UISprite bonusEffIcon;
        public UILabel effectCount;

        public GameObject death;


        public void Show(HeroData heroData, 
            float damPercent, int pSkillCount, int pEffCount, float hpPercent)
        {
            quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
            icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
            hpBar.value = hpPercent;
            damageBar.value = damPercent;

            // With a zero count, the icon is set to the "_" sprite name and the label is emptied,
            // the same blank state Hide uses.
            if (pSkillCount > 0)
            {
                skillIcon.spriteName = Utils.GetActiveSkillIcon(heroData.HeroActiveSkill, skillIcon);
                // Counts are prefixed with the localized X text, so a count of 3 shows as that
                // text followed by 3.
                skillCount.text = LocalizationText.X + pSkillCount.ToString();
            }
            else
            {
                skillIcon.spriteName = "_";
                skillCount.text = string.Empty;
            }

            if (pEffCount > 0)
            {
                bonusEffIcon.spriteName = Utils.GetBonusEffectSkillIcon(heroData.HeroBonusEffect, bonusEffIcon);
                effectCount.text = LocalizationText.X + pEffCount.ToString();
            }
            else
            {
                bonusEffIcon.spriteName = "_";
                effectCount.text = string.Empty;
            }

            // The death marker shows once HP is zero or below.
            death.SetActive(hpPercent <= 0);
        }

        public void Hide()
        {
            quality.spriteName = "_";
            icon.spriteName = "_";
            skillIcon.spriteName = "_";
            skillCount.text = string.Empty;
            bonusEffIcon.spriteName = "_";
            effectCount.text = string.Empty;
            // The bars are zeroed along with the sprites so a reused card shows no stale values.
            hpBar.value = 0;
            damageBar.value = 0;
            death.SetActive(false);
        }
    }
}
