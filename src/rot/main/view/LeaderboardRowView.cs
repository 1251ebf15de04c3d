/*
 * One leaderboard row in a wrap-content list. OnShow receives the row's data, keeps it as
 * CurrentLeaderBoardUserData, and fills the rank, points, level, name, avatar and rank icon. The
 * rank title and icon come from the second arena config entry found for the row's rank and arena
 * points. The visit button and the avatar use the stored data for their actions.
 */
using rot.main.telvodexager;
using System;
using drataTo.Utils.Core;
using rot.telvoDexager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
    public class LeaderboardRowView : WrapContentItemView
    {
        public UILabel lb_rank_call;

        public UILabel lb_rank_point;

        public UILabel lb_level;

        public UILabel lb_name;

        public UITexture sp_avatar;

        public UILabel lb_rank;

        public UISprite personal_spr_rankicon;

        public UILabel personal_spr_rankiconlb;

        public GameObject btn_visit;

        /// <summary>
        /// Set on each OnShow and read by Visit and ShowInfo, so a click before the first OnShow
        /// finds it null.
        /// </summary>
        private CurrentLeaderBoardUserData currentleaderBoardUserData;

        private void Awake()
        {
            UIEventListener.Get(btn_visit).onClick += Visit;
            UIEventListener.Get(sp_avatar.gameObject).onClick += ShowInfo;
        }

        protected override void OnShow(WrapContentData data)
        {
            base.OnShow(data);
            NGUITools.SetActive(gameObject, true);
            // data must be a CurrentLeaderBoardUserData, because the as cast gives null for any
            // other type and UpdateData then fails on its first access.
            currentleaderBoardUserData = data as CurrentLeaderBoardUserData;
            UpdateData(currentleaderBoardUserData);
        }

        public void Show()
        {
            NGUITools.SetActive(gameObject, true);
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        private void UpdateData(CurrentLeaderBoardUserData currentleaderBoardUserData)
        {
            var rank = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy((int)currentleaderBoardUserData.rank,
                (int)currentleaderBoardUserData.arenaPoint);

            // The GameObject is renamed to the player's display name.
            this.gameObject.name = currentleaderBoardUserData.displayName.ToString();
            lb_level.text = currentleaderBoardUserData.level.ToString();
            lb_name.text = currentleaderBoardUserData.displayName.ToString();
            lb_rank_point.text = currentleaderBoardUserData.arenaPoint.ToString() + " " + LocalizationText.PTS;
            lb_rank_call.text = Localization.Get(rank.name).ToUpper();
            lb_rank.text = currentleaderBoardUserData.rank.ToString();
            Utils.GetAvatar(currentleaderBoardUserData.avatar, sp_avatar);
           
            personal_spr_rankicon.spriteName = rank.arenaKey.ToLower();
            // The icon takes its native size and is then drawn at half scale.
            personal_spr_rankicon.MakePixelPerfect();
            personal_spr_rankicon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            if (rank.rank < 11) NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
            else
            {
                NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
                personal_spr_rankiconlb.text = Localization.Get("No Rank");
            }
        }

        /// <summary>
        /// Passes the name and user ID with ARENA_ATTACK, and the delegate sends the player to the
        /// arena through GoToTakenPlaceManager.
        /// </summary>
        private void Visit(GameObject o)
        {
            string[] userData = new[] {currentleaderBoardUserData.displayName, currentleaderBoardUserData.userId};
            EventDelegate eventDelegate = new EventDelegate(delegate
            {
                Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA);
            });
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.ARENA_ATTACK, userData,
                eventDelegate);
        }

        /// <summary>
        /// Requests the user's details with the SHOW_INFO_ARENA goal.
        /// </summary>
        private void ShowInfo(GameObject o)
        {
            Service.Get<SignalManager>().sendReadUserDetailWithGoalSignal.Dispatch(currentleaderBoardUserData.userId,
                ReadUserDetailGoal.SHOW_INFO_ARENA);
        }
    }
}
