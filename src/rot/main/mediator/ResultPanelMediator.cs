// Shows the battle result when the result popup is asked for, and carries out its buttons.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class ResultPanelMediator : Mediator
    {
        [Inject]
        public ResultPanelView view { get; set; }

        [Inject]
        public FinishBattleSignal finishBattleSignal { get; set; }

        [Inject]
        public PopupResultSignal popupResultSignal { get; set; }

        [Inject]
        public OnResultTitleAnimEndSignal onResultTitleAnimEndSignal { get; set; }

        [Inject]
        public AutoClickReplaySignal autoClickReplaySignal { get; set; }

        [Inject]
        public SendStartTowerOfDevilRequest sendStartTowerOfDevilRequest { get; set; }

        public override void OnRegister()
        {
            // The result is set when the battle finishes, but the panel only appears later, when
            // the result popup signal fires.
            finishBattleSignal.AddListener(view.SetResult);
            popupResultSignal.AddListener(view.Show);
            onResultTitleAnimEndSignal.AddListener(view.ShowExpAndLevel);
            autoClickReplaySignal.AddListener(Replay);
            // An automatic replay and a click on the replay button take the same path.
            view.replayBtn.clickSignal.AddListener(Replay);
            view.nextBtn.clickSignal.AddListener(Next);
            view.previousBtn.clickSignal.AddListener(Previous);
            // The map button is handled by the view itself, with no step through the mediator.
            view.mapBtn.clickSignal.AddListener(view.GotoMap);
            view.homeBtn.clickSignal.AddListener(GotoMain);
            // The panel is built hidden and stays hidden until the result popup signal shows it.
            view.Init();
            view.Hide();
        }

        public override void OnRemove()
        {
            finishBattleSignal.RemoveListener(view.SetResult);
            popupResultSignal.RemoveListener(view.Show);
            onResultTitleAnimEndSignal.RemoveListener(view.ShowExpAndLevel);
            autoClickReplaySignal.RemoveListener(Replay);
            view.replayBtn.clickSignal.RemoveListener(Replay);
            view.nextBtn.clickSignal.RemoveListener(Next);
            view.previousBtn.clickSignal.RemoveListener(Previous);
            view.mapBtn.clickSignal.RemoveListener(view.GotoMap);
            view.homeBtn.clickSignal.RemoveListener(GotoMain);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        // Plays the same dungeon again: in the tower, the floor just played.
        private void Replay()
        {
            // In the tower, a replay is a new start request for the tower and floor the user is
            // playing now.
            if (Service.Get<GameModeData>().CurrentMode == GameMode.TOWER)
            {
                UserData user = Service.Get<UserData>();
                sendStartTowerOfDevilRequest.Dispatch(new StartTowerOfDevilParameter(user.playTower, user.GetPlayFloor(user.playTower)));
                // Returning here keeps the scenario start below from also running for a tower
                // replay.
                return;
            }
            // Outside the tower, the dungeon data already loaded is started again.
            Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
        }

        private void Next()
        {
            MoveTo(1);
        }

        private void Previous()
        {
            MoveTo(-1);
        }

        // Goes on to the next (step 1) or previous (step -1) dungeon and starts it as Replay does: in the
        // tower, the floor above or below (a tower's dungeon is tower * 1000 + floor). Past the end nothing starts.
        private void MoveTo(int step)
        {
            DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
            DungeonInfo current = Service.Get<DungeonData>().CurrentDungeon;
            if (Service.Get<GameModeData>().CurrentMode == GameMode.TOWER)
            {
                // The neighbouring floor exists only if dungeon current.id + step is configured:
                // for example, on floor 5 of tower 2 (dungeon 2005), Next looks for 2006.
                if (config.GetDungeon(current.id + step) != null)
                {
                    UserData user = Service.Get<UserData>();
                    // The floor sent is the user's play floor plus step; the dungeon id is used
                    // only for the existence check.
                    sendStartTowerOfDevilRequest.Dispatch(new StartTowerOfDevilParameter(user.playTower, user.GetPlayFloor(user.playTower) + step));
                }
                // A tower move never falls through to the scenario path, even when there is no
                // floor to go to.
                return;
            }
            // Outside the tower, the config finds the neighbour within the current dungeon's mode,
            // and END_OF_SCENARIO means there is no neighbour in that direction.
            int id = step > 0 ? config.GetNextDungeon(current.id, current.mode) : config.GetPreviousDungeon(current.id, current.mode);
            if (id != DungeonConfig.END_OF_SCENARIO)
            {
                // The new dungeon is loaded before the start check, so the check sees that dungeon
                // and not the one just played.
                Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(id);
                Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
            }
        }

        private void GotoMain()
        {
            // The battle scene is left first, and then the player is sent to the main place.
            Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.MAIN);
        }
    }
}
