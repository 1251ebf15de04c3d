/*
 * One row of the current-season arena leaderboard inside a wrap-content list. OnShow activates the
 * row and keeps the data as CurrentLeaderBoardUserData. It fills the rank title, points, rank
 * sprite, avatar, level, name and position from that data. Tapping the row button dispatches the
 * add-friend popup with the stored data. The table view also toggles rows directly through the
 * public Show and Hide.
 */
using rot.telvoDexager;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using UnityEngine;
using System.Diagnostics.CodeAnalysis;
using rot.config;

namespace rot.main.view
{
    public class CurrentLeaderboardRowView : WrapContentItemView
    {
        public UILabel lb_rank_call;
        public UILabel lb_rank_point;
        public UISprite spr_rank;
        public UISprite spr_rank_corner;
        public UILabel lb_rank_order;
        public UILabel lb_level;
        public UILabel lb_name;
        public UITexture sp_avatar;

        public GameObject RowButton;

        private CurrentLeaderBoardUserData currentLeaderBoardUserData;

        private void Awake()
        {
            UIEventListener.Get(RowButton.gameObject).onClick += TapAddFriend;
        }

        protected override void OnShow(WrapContentData data)
        {
            base.OnShow(data);
            NGUITools.SetActive(this.gameObject, true);
            currentLeaderBoardUserData = data as CurrentLeaderBoardUserData;
            UpdateDataCurrentLeaderboard(currentLeaderBoardUserData);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }

        private void UpdateDataCurrentLeaderboard(CurrentLeaderBoardUserData currentLeaderBoardUserData)
        {
            // The rank entry is picked from the config using both the leaderboard rank and the
            // arena points, and supplies the localized title and the sprite key.
            SecondArenaConfigRanksItem rank = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(currentLeaderBoardUserData.rank,currentLeaderBoardUserData.arenaPoint);
            gameObject.name = currentLeaderBoardUserData.displayName.ToString();
            lb_level.text = currentLeaderBoardUserData.level.ToString();
            lb_name.text = currentLeaderBoardUserData.displayName.ToString();
            lb_rank_point.text = currentLeaderBoardUserData.arenaPoint.ToString() +" "+ LocalizationText.PTS;
            lb_rank_call.text = Localization.Get(rank.name).ToUpper();
            spr_rank.spriteName = rank.arenaKey.ToLower();

            Utils.GetAvatar(currentLeaderBoardUserData.avatar, sp_avatar);

            // Position is the zero-based index plus one, so index 0 shows 1; indices 0 to 2 use
            // font size 30 and the rest use 20.
            lb_rank_order.text = (index + 1) + "";
            lb_rank_order.fontSize = (index <=2) ? 30 : 20;
            // The corner sprite is reset to its default first because the same row can be shown
            // again at another position. Only positions 1, 2 and 3 then replace it, matched on the
            // position text.
            spr_rank_corner.spriteName = "tu";
            switch(lb_rank_order.text)
            {
                case "1": spr_rank_corner.spriteName = "nhat"; break;
                case "2": spr_rank_corner.spriteName = "nhi"; break;
                case "3": spr_rank_corner.spriteName = "ba"; break;
            }

        }

        private void TapAddFriend(GameObject o)
        {
            // Without data yet, the tap is only logged instead of opening the popup.
            if (currentLeaderBoardUserData != null)
            {
                Service.Get<SignalManager>().showTapAddFriendPopupSignal.Dispatch(currentLeaderBoardUserData);
            }
            else
            {
                DLog.Log("currentLeaderBoardUserData null");
            }
           
        }

        private void ShowInfo(GameObject o)
        {
            Service.Get<SignalManager>().sendReadUserDetailWithGoalSignal.Dispatch(currentLeaderBoardUserData.userId, ReadUserDetailGoal.SHOW_INFO_ARENA);
        }

      
    }
}
