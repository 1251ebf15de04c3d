/*
 * Shows a guild boss battle result. SetResult writes total and current damage, and the boss's
 * current and max HP truncated to int. It also sets two bars to current HP and initial HP as
 * fractions of max HP. GuildBossDamageResultParameter carries these values.
 */
using UnityEngine;

namespace rot.main.view
{
    public class GuildBossDamageResultView : strange.extensions.mediation.impl.View
    {
        public UILabel lbTotalDamage;
        public UILabel lbBossHp;
        public UIProgressBar bossCurHpBar;
        public UIProgressBar bossInitHpBar;

        public void SetResult(GuildBossDamageResultParameter param)
        {
            lbTotalDamage.text = string.Format(LocalizationText.GUILD_RESULT_TOTAL_DAMAGE, param.totalDamage, param.currentDamage);
            lbBossHp.text = string.Format(LocalizationText.GUILD_RESULT_BOSS_HP, (int)param.bossCurrentHp, (int)param.bossMaxHp);

            // The division is float division. For example, current 3000, initial 5000 and max
            // 10000 set the bars to 0.3 and 0.5.
            bossCurHpBar.value = param.bossCurrentHp / param.bossMaxHp;
            bossInitHpBar.value = param.bossInitHp / param.bossMaxHp;
        }
    }

    public class GuildBossDamageResultParameter
    {
        public long totalDamage;
        public long currentDamage;
        public float bossCurrentHp;
        public float bossMaxHp;
        public float bossInitHp;

        /// <summary>
        /// Arguments come in the order current HP, initial HP, max HP, which differs from the field
        /// declaration order.
        /// </summary>
        public GuildBossDamageResultParameter(long tDam, long cDam, float curHp, float initHp, float maxHp)
        {
            totalDamage = tDam;
            currentDamage = cDam;
            bossCurrentHp = curHp;
            bossInitHp = initHp;
            bossMaxHp = maxHp;
        }
    }
}
