/*
 * Main arena screen showing the player's team cards, team power, rank, win and loss counts,
 * formation name and the opponent list. It also has buttons for refresh, team setup, leaderboard,
 * records, rules and shop. Awake requests the resource panel and wires the buttons once. Show
 * redraws every section and also runs whenever the mediator sees the team selection change. The
 * team drawn depends on GameStaticData.arenaTeamType, which GetTeamData and GetTeamPurpose both
 * read, so the team manager and its purpose come from the same switch. Most buttons only dispatch
 * SignalManager signals, while refresh raises this popup's own refreshOpponentSignal.
 */
using drataTo.Utils.Core;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using System;
using UnityEngine;
using rot.main.telvodexager;
using rot.main.signals;
using System.Linq;
using rot.net;
using System.Diagnostics.CodeAnalysis;


namespace rot.main.view
{
    public class ArenaPopup : BasePopup {

        public GameObject btn_refresh;
        public GameObject btn_setup;
        public GameObject btn_rules;
        public GameObject btn_ladder;
        public GameObject btn_record;
        public GameObject btn_shop;

        public UILabel lb_teamPowerTittle;
        public UILabel lb_winTittle;
        public UILabel lb_loseTittle;
        public UILabel lb_teamPower;
        public UILabel lb_wincount;
        public UILabel lb_loseCount;
        public UILabel lb_rank;

        public UITable table_hero;
        public UITable table_opponents;

        public UILabel lb_formationName;

        private ArenaCardView[] arenaHeroViews;
        private ArenaOpponentView[] arenaOpponentViews;

        internal Signal refreshOpponentSignal = new Signal();

        protected override void Awake() {
            base.Awake();

            // The resource panel gets this callback, which calls BackPopup with no sender.
            EventDelegate delegateCallback = new EventDelegate(delegate ()
            {
                BackPopup(null);
            });
            // Requests a resource panel attached to this popup, showing PvP keys, gold, gems and
            // GP under the arena title.
            Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] { UpdateType.PVP_KEY, UpdateType.GOLD, UpdateType.GEM, UpdateType.GP }, LocalizationText.ARENA,delegateCallback));

            // Card and opponent views are cached once, including inactive ones, so later Show
            // calls can toggle them.
            arenaHeroViews = table_hero.GetComponentsInChildren<ArenaCardView>(true);
            arenaOpponentViews = table_opponents.GetComponentsInChildren<ArenaOpponentView>(true);

            UIEventListener.Get(btn_refresh).onClick += RefreshOpponent;
            UIEventListener.Get(btn_setup).onClick += SetupTeam;
            UIEventListener.Get(btn_ladder).onClick += ShowLeaderboard;
            UIEventListener.Get(btn_record).onClick += ShowArenaRecord;
            UIEventListener.Get(btn_rules).onClick += ShowRule;
            UIEventListener.Get(btn_shop).onClick += ShowShop;
        }

        public void Show() {
            NGUITools.SetActive(gameObject, true);
            ShowFormationName();
            ShowMyTeam();
            ShowMyRank();
            ShowMyTeamPower();
            ShowOpponents();
        }
        /// <summary>
        /// Each call plays the battle menu music and dispatches the arena tutorial key.
        /// </summary>
        protected override void onEnable()
        {
            base.onEnable();
            SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.BATTLE_MENU));
            Service.Get<TutorialManager>().Dispatch(TutorialKey.ARENA_POPUP);
        }
        /// <summary>
        /// Unlike the arena sub-popups, which return Close, this popup returns Back for the Android
        /// back key.
        /// </summary>
        protected override MethodClickAndroidBack MethodClickAndroidBack() {
            return global::MethodClickAndroidBack.Back;
        }

        public void ShowOpponents() {
            List<ArenaOpponentData> datas = Service.Get<ArenaCacheData>().GetArenaOpponentDatas();
            // With 5 opponent views and 3 cached opponents, views 0-2 show data and 3-4 are
            // hidden; opponents beyond the view count are not shown.
            for(int i = 0; i < arenaOpponentViews.Length; i++) {
                if(i >= datas.Count) {
                    arenaOpponentViews[i].Hide();
                    continue;
                }
                
                arenaOpponentViews[i].Show(datas[i]);
            }

            // Repositioning after the show and hide calls lays the table out again for the updated
            // set of entries.
            table_opponents.Reposition();
        }

        public void ShowMyTeam() {
            // The hero list comes from whichever team manager the current team type selects.
            List<HeroData> datas = GetTeamData().GetListMemberData();
            for (int i = 0; i < arenaHeroViews.Length; i++) {
                if (i >= datas.Count) {
                    arenaHeroViews[i].Hide();
                    continue;
                }

                arenaHeroViews[i].Show(datas[i]);
            }

            table_hero.Reposition();
        }

        private void ShowFormationName() {
            UserTeam userTeam = Service.Get<UserTeam>();
            TeamData team = userTeam.GetTeamData(GetTeamPurpose());
            // The formation record is looked up by the team's formation id to read its enhance
            // level; level 3 gives the formation name, a space, the LV text and .3, passed through
            // ShowText as all upper case.
            Formation formation = FormationTools.GetFormation(Service.Get<UserData>().formationData.formations, team.formationID);
            lb_formationName.text = Utils.ShowText(LabelType.ALL_UPPER,Utils.GetFormationName(team.formationID) + " " + LocalizationText.LV + "."+ formation.enhanceLevel);
           
        }

        private void ShowMyTeamPower() {
           TeamWithFormationBuffTelvoDexager teamData = GetTeamData();
            int power = Utils.GetTeamPower(teamData);
           lb_teamPower.text = Utils.NumberFormat(power);
        }


        private void ShowMyRank() {
            UserData userData = Service.Get<UserData>();
            lb_rank.text = " "+ Utils.SetRankColor(lb_rank, userData.pvpData.currentRank);
            lb_wincount.text = string.Format(LocalizationText.ARENA_WIN_COUNT, userData.pvpData.winCount);
            lb_loseCount.text = string.Format(LocalizationText.ARENA_LOSE_COUNT, userData.pvpData.loseCount);
        }

        private TeamWithFormationBuffTelvoDexager GetTeamData() {
            // The cast to the base type gives the conditional expression a type both branches
            // convert to, so either manager is returned as TeamWithFormationBuffTelvoDexager.
            return Service.Get<GameStaticData>().arenaTeamType == ArenaTeamType.ATTACK_TEAM_SELECTION ? (TeamWithFormationBuffTelvoDexager)Service.Get<MyArenaAttackTeamManager>() : Service.Get<MyArenaDefenseTeamManager>();
        }

        private Purpose GetTeamPurpose() {
            // Selects on the same field as GetTeamData, so the formation name matches the team
            // whose cards and power are shown.
            return Service.Get<GameStaticData>().arenaTeamType == ArenaTeamType.ATTACK_TEAM_SELECTION ? Purpose.ARENA_ATTACK : Purpose.ARENA_DEFENSE;
        }


        private void SetupTeam(GameObject o) 
        {
            Purpose purpose = GetTeamPurpose();
            ShowArenaFormationParameter param = new ShowArenaFormationParameter(purpose, false);
            // The parameter is placed in GameStaticData before the dispatch; null is sent as the
            // sender, unlike an opponent view's fight button, which sends itself.
            Service.Get<GameStaticData>().showArenaFormationParameter = param;
            Service.Get<SignalManager>().showArenaFormationPopupSignal.Dispatch(null);
        }
        private void ShowLeaderboard(GameObject o) {
            Service.Get<SignalManager>().showArenaLeaderBoardPopupSignal.Dispatch();
        }

        private void RefreshOpponent(GameObject o) 
        {
            // Only raises the popup's own signal; the refresh itself is done by whatever listens
            // to it.
            refreshOpponentSignal.Dispatch();
        }
        private void ShowArenaRecord(GameObject o)
        {
           Service.Get<SignalManager>().showArenaRecordPopupSignal.Dispatch();
        }

        private void ShowRule(GameObject o)
        {
            Service.Get<SignalManager>().showArenaRulePopupSignal.Dispatch();
        }

        private void ShowShop(GameObject o)
        {
            Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
        }
    }
}
