/*
 * Row of the end-of-season reward list. It shows up to two rank entries from one
 * SecondArenaRewardSeasonalUserData2Column. Like the initial-reward row, it is filled from Show or
 * the OnShow hook. Here each entry's mask sprite marks the entry whose arena point matches the
 * config rank nearest to the player's last leaderboard rank and points. Each entry's rank call
 * gets a fixed English suffix, and each entry logs its items every time the row is filled.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.telvoDexager;
using Assets.Scripts.net.model.userdata;
using rot.config;

namespace rot.main.view
{
    public class SecondArenaRewardInfoSeasonalRowView : WrapContentItemView
    {
        public GameObject item1;
        public GameObject item2;

        /// <summary>
        /// Markers for the entry that matches the player's current rank, one for each entry.
        /// </summary>
        public UISprite spr_mask1;
        public UISprite spr_mask2;

        public UILabel lb_rank_call;
        public UILabel lb_rank_point;
        public UISprite spr_rank;
        public UILabel get11;
        public UILabel get12;
        public UISprite spr_get11;
        public UISprite spr_get12;
        public UILabel lb_rank_call2;
        public UILabel lb_rank_point2;
        public UISprite spr_rank2;
        public UILabel get21;
        public UILabel get22;
        public UISprite spr_get21;
        public UISprite spr_get22;

        /// <summary>
        /// The last data passed, after the cast. It is null when another WrapContentData type was
        /// given.
        /// </summary>
        SecondArenaRewardSeasonalUserData2Column secondArenaRewardSeasonalUserData2Column;

        SimpleWrapContent simpleWrapContent;
        UIWidget wg;

        void Awake()
        {
            // The parent transform must carry SimpleWrapContent, because OnShow reads its
            // itemSize.
            simpleWrapContent = transform.parent.GetComponent<SimpleWrapContent>();
            wg = GetComponent<UIWidget>();
        }

        /// <summary>
        /// Data of another type leaves the row active but still showing its previous contents.
        /// </summary>
        public void Show(WrapContentData data)
        {
            NGUITools.SetActive(gameObject, true);

            secondArenaRewardSeasonalUserData2Column = data as SecondArenaRewardSeasonalUserData2Column;
            if (secondArenaRewardSeasonalUserData2Column != null)
            {
                UpdateData(secondArenaRewardSeasonalUserData2Column);
            }          
        }

        protected override void OnShow(WrapContentData data)
        {
            base.OnShow(data);
            // Sizes the row to the wrap content's item height before filling it.
            wg.height = simpleWrapContent.itemSize;

            NGUITools.SetActive(gameObject, true);

            secondArenaRewardSeasonalUserData2Column = data as SecondArenaRewardSeasonalUserData2Column;
            if (secondArenaRewardSeasonalUserData2Column != null)
            {
                UpdateData(secondArenaRewardSeasonalUserData2Column);
            }     
        }
            
        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        void UpdateData(SecondArenaRewardSeasonalUserData2Column data)
        {
            try
            {
                // Reads the player's leaderboard rank and point. A failure anywhere in this chain,
                // or in the lookup below, goes to the catch and hides the mask.
                LeaderBoardRank lastRank = Service.Get<UserData>().userSecondArenaData.leaderBoardRank;
                // GetRankNearBy maps the player's rank and point to one config rank item.
                SecondArenaConfigRanksItem lastRankBy = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(lastRank.rank, lastRank.arenaPoint.point);

                // For example, if the nearby item has arenaPoint 1200, only the entry whose
                // arenapoint is 1200 is marked.
                NGUITools.SetActive(spr_mask1.gameObject, lastRankBy.arenaPoint == data.data1.arenapoint);
            }
            catch
            {
                NGUITools.SetActive(spr_mask1.gameObject, false);
            }

            // The suffix is appended after upper-casing and is not localized.
            lb_rank_call.text = Localization.Get(data.data1.rankcall).ToUpper() + " SEASONAL REWARD";
            lb_rank_point.text = data.data1.arenapoint.ToString();
            spr_rank.spriteName = data.data1.rankicon.ToLower();
            // Each entry needs at least two items. These reads sit outside the try, so a shorter
            // item list throws here.
            get11.text = data.data1.items[0].quantity.ToString();
            get12.text = data.data1.items[1].quantity.ToString();
            // The item's own SpriteName picks the icon from the item type.
            spr_get11.spriteName = data.data1.items[0].SpriteName(data.data1.items[0].type);
            spr_get12.spriteName = data.data1.items[1].SpriteName(data.data1.items[1].type);

            // Logs this entry's items every time the row is filled.
            data.data1.DebugLogItems();

            // With no second entry, the right container is hidden and its widgets keep their
            // earlier values.
            if (data.data2 != null)
            {   
                NGUITools.SetActive(item2.gameObject, true);

                try
                {   
                    // Repeats the same lookup for the right entry, with the same fallback.
                    LeaderBoardRank lastRank = Service.Get<UserData>().userSecondArenaData.leaderBoardRank;
                    SecondArenaConfigRanksItem lastRankBy = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(lastRank.rank, lastRank.arenaPoint.point);

                    NGUITools.SetActive(spr_mask2.gameObject, lastRankBy.arenaPoint == data.data2.arenapoint);
                }
                catch
                {
                    NGUITools.SetActive(spr_mask2.gameObject, false);

                }


                lb_rank_call2.text = Localization.Get(data.data2.rankcall).ToUpper()  + " SEASONAL REWARD";
                lb_rank_point2.text = data.data2.arenapoint.ToString();
                spr_rank2.spriteName = data.data2.rankicon.ToLower();
                get21.text = data.data2.items[0].quantity.ToString();
                get22.text = data.data2.items[1].quantity.ToString();
                spr_get21.spriteName = data.data2.items[0].SpriteName(data.data2.items[0].type);
                spr_get22.spriteName = data.data2.items[1].SpriteName(data.data2.items[1].type);

                data.data2.DebugLogItems();
            }
            else
            {   
                NGUITools.SetActive(item2.gameObject, false);
            }
        }
    }
}
