/*
 * Shows a player's level, name, avatar, arena points and arena rank on a PvP result.
 * ResultPvpUserRankInfo is the plain value object it reads from.
 */
using UnityEngine;

namespace rot.main.view
{
    public class ResultPvpUserRankView : MonoBehaviour
    {

        public UILabel lvLabel;
        public UILabel nameLabel;
        public UITexture avatar;
        public UISprite rankicon;
        public UILabel rankiconlb;
        public UILabel rankcall;
        public UILabel rankLable;

        void Awake()
        {

        }

        public void SetUserRankInfo(ResultPvpUserRankInfo info)
        {
            lvLabel.text = info.lv.ToString();
            nameLabel.text = info.name;
            Utils.GetAvatar(info.avatar, avatar);

            // The config picks the rank entry from both the rank and the arena points.
            rot.config.SecondArenaConfigRanksItem value = drataTo.Utils.Core.Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(info.rank, info.arenaPoint);
            rankLable.text = info.arenaPoint.ToString() + LocalizationText.PTS;
            rankcall.text = Localization.Get(value.name).ToUpper();
            // The label inside the rank icon is always hidden; only the sprite named by the
            // lowercased arena key shows.
            NGUITools.SetActive(rankiconlb.gameObject, false);
            rankicon.spriteName = value.arenaKey.ToLower();
        }

        public void FinishUpdateAtlas()
        {
            // Sizes the icon to its sprite first, then halves the scale, so the icon ends at half
            // its native size.
            rankicon.MakePixelPerfect();
            rankicon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
    }


    public class ResultPvpUserRankInfo
    {
        public string name;
        public string avatar;
        public int lv;
        public int arenaPoint;
        public int rank;


        public ResultPvpUserRankInfo(string name, string avatar, int lv, int arenaPoint, int rank)
        {
            this.name = name;
            this.avatar = avatar;
            this.lv = lv;
            this.arenaPoint = arenaPoint;
            this.rank = rank;
        }
    }
}
