/*
 * Shows the top player of a ranking board with avatar, name, level, guild, values and title, plus
 * worship controls. Show stores the entry, reads the board's config and cached data, then fills
 * the value views and the worship buttons. Exactly one of the worship or blocked buttons is
 * active. The blocked label explains why: worshipping yourself, or worshipping again before the
 * next day. Tapping worship dispatches a worship request for this board's leaderboard type.
 */
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Assets.Scripts.net.model.userdata;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.net.model.send;

namespace rot.main.view
{
    public class RankingTopPlayerView : View
    {
        public UITexture playerAvatar;
        public UILabel playerLevel;
        public UILabel playerName;
        public UILabel playerGuild;
        public UILabel topTitleLb;
        public RankingTitleView titleView;

        public GameObject btnWorship;
        public GameObject btnWorshipBlocked;

        public UILabel lbWorshipBlocked;

        /// <summary>
        /// Set in Show and read by ShowValues, ShowWorship and both tap handlers.
        /// </summary>
        RankingBoardItemData playerData;

        RankingItemValueView[] valueViews;

        protected override void Awake()
        {
            base.Awake();

            UIEventListener.Get(btnWorship).onClick += OnTapWorship;
            UIEventListener.Get(btnWorshipBlocked).onClick += OnTapBlockedWorship;

            // Collected once, including inactive children. Each value view is given the whole
            // entry in ShowValues.
            valueViews = GetComponentsInChildren<RankingItemValueView>(true);
        }

        public void Show(RankingBoardItemData data)
        {
            NGUITools.SetActive(gameObject, true);
            playerData = data;

            RankingBoardInfo info = Service.Get<ConfigManager>().GetRankingConfig().GetBoardInfo(playerData.type);
            RankingBoardData boardData = Service.Get<RankingCacheData>().GetBoard(playerData.type);
            
            Utils.GetAvatar(playerData.avatar, playerAvatar);
            playerName.text = playerData.displayName;
            playerLevel.text = playerData.userLevel.ToString();
            // The guild label comes from the cached board data, not from the entry itself.
            playerGuild.text = boardData.GetTopPlayerGuild();
            topTitleLb.text = Localization.Get(info.topTitle);
            // The title view hides itself for a missing title or a rank above 3.
            titleView.Show(playerData.GetCurrentTitleData());

            ShowValues();
            // Runs after playerData is stored, because the worship state depends on this entry's
            // user and board type.
            ShowWorship();
        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }

        void ShowValues()
        {
            for (int i = 0; i < valueViews.Length; i++)
            {
                valueViews[i].Show(playerData);
            }
        }

        void ShowWorship()
        {
            UserData userData = Service.Get<UserData>();
            // A last-worship time of 0 for this leaderboard type is read below as worship being
            // available.
            int worshipTime = userData.worshipData.GetLastWorshipTimeInSecond(RankingTools.ConvertToLeaderboardType(playerData.type));
            bool isNotSelf = playerData.userId != userData.userId;
            bool canWoship = worshipTime == 0;
            // Both buttons are set from the same condition, so exactly one of them is active.
            NGUITools.SetActive(btnWorship, isNotSelf && canWoship);
            NGUITools.SetActive(btnWorshipBlocked, !(isNotSelf && canWoship));

            // When the entry is the local player, the self message is shown whether or not worship
            // is available.
            if (!isNotSelf)
            {
                lbWorshipBlocked.text = LocalizationText.RANKING_WORSHIP;
            }
            else if(!canWoship)
            {
                // Shows the time left until the next day, measured from the current UTC time.
                lbWorshipBlocked.text = string.Format(LocalizationText.RANKING_WORSHIP_IN, Utils.LongTimeToString(Utils.GetNextDayTimeToLong() - Utils.GetCurrentTimeUTC(), 2, 0, true));
            }
        }

        void OnTapWorship(GameObject o)
        {
            // Sends a single-element array holding this board's leaderboard type.
            Service.Get<SignalManager>().sendWorshipSignal.Dispatch(new SendWorshipData(new RankingLeaderboardType[] { RankingTools.ConvertToLeaderboardType( playerData.type ) }));
        }

        void OnTapBlockedWorship(GameObject o)
        {
            // Tapping the blocked button shows a tooltip only for the local player. For others,
            // the label already shows the wait time.
            if (playerData.userId.Equals(Service.Get<UserData>().userId))
            {
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.RANKING_CANT_WORSHIP_SELF, Vector3.zero, btnWorshipBlocked, 0));
            }
        }
    }
}
