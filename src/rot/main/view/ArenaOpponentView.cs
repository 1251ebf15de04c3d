/*
 * One opponent entry in the arena list, showing avatar, name, rank and team power. Show builds a
 * temporary team from the opponent data only when a different data object arrives. It keeps that
 * object for the fight and avatar buttons, which pass it on through GameStaticData and
 * SignalManager.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;
using System.Diagnostics.CodeAnalysis;
using rot.net;

namespace rot.main.view
{
    public class ArenaOpponentView: View
    {
        public UITexture avatar;
        public UILabel lb_name;
        public UILabel lb_rank;
        public UILabel lb_power;
        public GameObject btn_fight;

        private ArenaOpponentData data;

        internal Signal<string> slectOpponent = new Signal<string>();

        private void Awake() {
            UIEventListener.Get(btn_fight).onClick += SelectOpponent;
            UIEventListener.Get(avatar.gameObject).onClick += ShowInfo;
        }

        public void Show(ArenaOpponentData data) {
            NGUITools.SetActive(gameObject, true);
            // This is a reference comparison: showing the same object again skips the team rebuild
            // and leaves the power label as it was, and a first call computes it because the field
            // starts null.
            if(data != this.data) {
                TeamWithFormationBuffTelvoDexager tempTeamManager = new TeamWithFormationBuffTelvoDexager();
                tempTeamManager.ChangeTeam(data.GetListHeroDatas(),
                    data.GetListSlotHaveHero(),
                    data.GetSKillOrders(),
                    data.GetFormationId(),
                    data.GetFormationEnhanceLv()
                    );

                int power = Utils.GetTeamPower(tempTeamManager);
                lb_power.text = Utils.NumberFormat(power);
            }
            this.data = data;
            lb_name.text = data.name;
            lb_rank.text = Utils.SetRankColor(lb_rank, data.rank);
            Utils.GetAvatar(this.data.avatar, avatar);
        }

        public void Hide() {
            NGUITools.SetActive(gameObject, false);
        }

        private void SelectOpponent(GameObject o) {
            ShowArenaFormationParameter param = new ShowArenaFormationParameter(Purpose.ARENA_ATTACK); 
            param.opponentId = data.id;
            // The parameter is stored before the signal is dispatched, so it is in place when the
            // signal's listeners run.
            Service.Get<GameStaticData>().showArenaFormationParameter = param;
            Service.Get<SignalManager>().showArenaFormationPopupSignal.Dispatch(this);
        }

        private void ShowInfo(GameObject o) {
            Service.Get<SignalManager>().showArenaUserInfoSignal.Dispatch(data);
        }


    }

}
