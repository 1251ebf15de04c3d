/*
 * Arena leaderboard popup with tab toggles, leaderboard tables and a personal panel for the local
 * user. Awake collects the tables and toggles, wires the close button and calls Init. Init hides
 * every table and fills the personal panel from the previous-season rank held in UserData. Show
 * activates the popup and clicks the first toggle in code. Closing dispatches the second arena
 * popup signal before hiding this one.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using System;
using Assets.Scripts.net.model.userdata;
using rot.net;
using System.Diagnostics.CodeAnalysis;
using rot.main.view;
using rot;
using rot.config;

namespace rot.main.view 
{
    public class ArenaLeaderboardPopup : BasePopup {

        public GameObject btn_close;
        private LeaderBoardToggleItemView[] toggleViews;
        private LeaderboardTableView[] tableViews;

        public UILabel personal_lb_name;
        public UILabel personal_lb_level;
        public UILabel personal_lb_lb_rank_call;
        public UILabel personal_lb_rank_point;
        public UILabel personal_lb_rankicon;
        public UITexture personal_sp_avatar;
        public UISprite personal_spr_rankicon;
        public UILabel personal_spr_rankiconlb;

        protected override void Awake() {
            base.Awake();
            // Inactive children are included so tables and toggles that start hidden are still
            // found.
            tableViews = GetComponentsInChildren<LeaderboardTableView>(true);
            toggleViews = GetComponentsInChildren<LeaderBoardToggleItemView>(true);
            UIEventListener.Get(btn_close).onClick += Close;
            Init();
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack() {
            return global::MethodClickAndroidBack.Close;
        }

        /// <summary>
        /// Runs only from Awake, so the personal panel shows the data present when the popup first
        /// wakes, and Show does not refresh it.
        /// </summary>
        private void Init() {
            for (int i = 0; i < tableViews.Length; i++) {
                tableViews[i].Hide();
            }

            UserSecondArenaData userSecondArenaData = Service.Get<UserData>().userSecondArenaData;

            personal_lb_name.text = Service.Get<UserData>().name;
            personal_lb_level.text = Service.Get<UserData>().GetLevel().ToString();

            Utils.GetAvatar(Service.Get<UserData>().avatar,personal_sp_avatar);
               

            if (userSecondArenaData.previousSeasonLeaderBoardRank != null)
            {
                personal_lb_rank_point.text = userSecondArenaData.previousSeasonLeaderBoardRank.arenaPoint.point.ToString();
                LeaderBoardRank leaderBoardRank =userSecondArenaData.previousSeasonLeaderBoardRank;
                // The config rank entry is chosen from both the leaderboard position and the arena
                // points.
                SecondArenaConfigRanksItem rank = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(leaderBoardRank.rank, leaderBoardRank.arenaPoint.point);
                personal_lb_rankicon.text = leaderBoardRank.rank.ToString();
                personal_spr_rankicon.spriteName = rank.arenaKey.ToLower();
                // Config ranks below 11 show their own localized name in upper case; any other
                // rank falls back to the Amateur text, which is not upper-cased.
                if (rank.rank < 11)
                {
                    personal_lb_lb_rank_call.text = Localization.Get(rank.name).ToUpper();
                    NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
                }
                else
                {
                    personal_lb_lb_rank_call.text = Localization.Get("Amateur");
                    NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);

                }
            }
            else
            {
                // With no previous-season rank the panel shows dashes and a fixed sprite.
                personal_spr_rankicon.spriteName = "111";
                personal_lb_rankicon.text = "--";
                personal_lb_lb_rank_call.text = Localization.Get("Amateur");
                personal_lb_rank_point.text = "--";
                NGUITools.SetActive(personal_spr_rankiconlb.gameObject, false);
            }

            personal_spr_rankicon.MakePixelPerfect();
            // The scale is applied after MakePixelPerfect so the icon ends at 70 percent of its
            // native size.
            personal_spr_rankicon.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
        }

        public void Show() {
            NGUITools.SetActive(gameObject, true);
            // Simulates a click on the first toggle, with no sender object.
            toggleViews[0].OnClickObj(null);
        }

        private void Close(GameObject o) {
            Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
            Hide();
        }

    }
}
