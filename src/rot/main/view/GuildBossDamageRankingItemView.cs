/*
 * One row of the guild boss damage ranking. Show activates the row and sets the rank, damage and
 * member info. Ranks 1 to 3 get a rank icon and the high background. Higher ranks get a number and
 * the low background.
 */
using UnityEngine;

namespace rot.main.view
{
    public class GuildBossDamageRankingItemView : UnityEngine.MonoBehaviour
    {
        public UISprite iconRank;
        public UILabel lbRank;
        public UILabel lbLevel;
        public UILabel lbName;
        public UILabel lbDamage;
        public UITexture avatar;
        public GameObject bgLow;
        public GameObject bgHigh;

        public void Show(int rank, long dmg, float percent, string name, int level, string avatarPath)
        {
            NGUITools.SetActive(gameObject, true);
            SetRank(rank);
            SetDamage(dmg, percent);
            SetMemberInfo(name, level, avatarPath);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        private void SetRank(int rank)
        {
            // For example, rank 2 uses the sprite "rank2" with no number, and rank 5 shows "5"
            // with no icon.
            if ( rank > 3)
            {
                iconRank.spriteName = string.Empty;
                lbRank.text = rank.ToString();
                NGUITools.SetActive(bgLow, true);
                NGUITools.SetActive(bgHigh, false);
            }
            else
            {
                iconRank.spriteName = "rank" + rank;
                // Resizes the icon to its sprite's source size, since each top-rank sprite may
                // differ in size.
                iconRank.MakePixelPerfect();
                lbRank.text = string.Empty;
                NGUITools.SetActive(bgLow, false);
                NGUITools.SetActive(bgHigh, true);
            }
        }

        private void SetDamage(long damage, float percent)
        {
            // The damage is cast to int before number formatting. The second format argument is an
            // empty string.
            lbDamage.text = string.Format(LocalizationText.GUILD_RANK_DAMAGE, Utils.NumberFormat((int)damage),string.Empty);
        }

        private void SetMemberInfo(string mName, int mLv, string mAvatar)
        {
            lbName.text = mName;
            lbLevel.text = mLv.ToString();
            // The avatar is loaded into the texture by Utils.GetAvatar.
            Utils.GetAvatar(mAvatar, avatar);
        }
    }
}
