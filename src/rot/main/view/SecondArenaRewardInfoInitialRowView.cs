/*
 * Row of the second-arena initial reward list. It shows up to two rank entries side by side, taken
 * from one SecondArenaRewardInitialUserData2Column. The parent list view calls Show directly, and
 * OnShow overrides the WrapContentItemView hook. Both activate the row and fill it through
 * UpdateData. Each entry shows the localized rank call, the arena point, the rank icon and two
 * reward items. It also shows a claim marker when the player's highest rank is lower than the
 * entry's rank.
 */
using UnityEngine;
using System;
using drataTo.Utils.Core;
using rot.telvoDexager;

namespace rot.main.view
{
    public class SecondArenaRewardInfoInitialRowView : WrapContentItemView
    {
        /// <summary>
        /// Left and right entry containers. Only item2 is toggled here, when a column has no second
        /// entry.
        /// </summary>
        public GameObject item1;
        public GameObject item2;

        /// <summary>
        /// Claim markers, one for each entry.
        /// </summary>
        public UISprite spr_claim1;
        public UISprite spr_claim2;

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
        SecondArenaRewardInitialUserData2Column secondArenaRewardInitialUserData2Column;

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

            secondArenaRewardInitialUserData2Column = data as SecondArenaRewardInitialUserData2Column;
            if (secondArenaRewardInitialUserData2Column != null)
            {
                UpdateData(secondArenaRewardInitialUserData2Column);
            }          
        }

        protected override void OnShow(WrapContentData data)
        {
            base.OnShow(data);
            // Sizes the row to the wrap content's item height before filling it.
            wg.height = simpleWrapContent.itemSize;

            NGUITools.SetActive(gameObject, true);

            secondArenaRewardInitialUserData2Column = data as SecondArenaRewardInitialUserData2Column;
            if (secondArenaRewardInitialUserData2Column != null)
            {
                UpdateData(secondArenaRewardInitialUserData2Column);
            }     
        }
            
        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        void UpdateData(SecondArenaRewardInitialUserData2Column data)
        {
            // If reading the highest rank throws, for example because a reference along the chain
            // is null, the marker is hidden instead of the row failing.
            try
            {   
                // For example, highest rank 5 against entry rank 7 shows the marker, and against
                // entry rank 3 hides it.
                NGUITools.SetActive(spr_claim1.gameObject, Service.Get<UserData>().userSecondArenaData.highestRank < data.data1.rank);
            }
            catch
            {
                NGUITools.SetActive(spr_claim1.gameObject, false);
            }

            // rankcall is a localization key, and the translated text is shown in upper case.
            lb_rank_call.text = Localization.Get(data.data1.rankcall).ToUpper();
            lb_rank_point.text = data.data1.arenapoint.ToString();
            // Sprite names are matched in lower case.
            spr_rank.spriteName = data.data1.rankicon.ToLower();
            // Each entry needs at least two items. These reads sit outside the try, so a shorter
            // item list throws here.
            get11.text = data.data1.items[0].quantity.ToString();
            get12.text = data.data1.items[1].quantity.ToString();
            // The item's own SpriteName picks the icon from the item type.
            spr_get11.spriteName = data.data1.items[0].SpriteName(data.data1.items[0].type);
            spr_get12.spriteName = data.data1.items[1].SpriteName(data.data1.items[1].type);

            // With no second entry, the right container is hidden and its widgets keep their
            // earlier values.
            if (data.data2 != null)
            {   
                NGUITools.SetActive(item2.gameObject, true);

                try
                {   
                    // Same claim check as the left entry, with the same fallback to hidden.
                    NGUITools.SetActive(spr_claim2.gameObject, Service.Get<UserData>().userSecondArenaData.highestRank < data.data2.rank);
                }
                catch
                {
                    NGUITools.SetActive(spr_claim2.gameObject, false);
                }


                lb_rank_call2.text = Localization.Get(data.data2.rankcall).ToUpper();
                lb_rank_point2.text = data.data2.arenapoint.ToString();
                spr_rank2.spriteName = data.data2.rankicon.ToLower();
                get21.text = data.data2.items[0].quantity.ToString();
                get22.text = data.data2.items[1].quantity.ToString();
                spr_get21.spriteName = data.data2.items[0].SpriteName(data.data2.items[0].type);
                spr_get22.spriteName = data.data2.items[1].SpriteName(data.data2.items[1].type);
            }
            else
            {   
                NGUITools.SetActive(item2.gameObject, false);
            }
        }
    }
}
