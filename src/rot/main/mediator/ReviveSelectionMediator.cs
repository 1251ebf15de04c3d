// Continue revives the team for the battle under way; closing the offer, or its timeout, ends the battle lost.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    /// <summary>
    /// Binds the revive offer's two buttons to Revive and GiveUp; each handler hides the view first
    /// and then dispatches one signal.
    /// </summary>
    public class ReviveSelectionMediator : Mediator
    {
        [Inject]
        public ReviveSelectionView view { get; set; }

        [Inject]
        public SendScenarioReviveSignal sendScenarioReviveSignal { get; set; }

        [Inject]
        public FinishDungeonBattleSignal finishDungeonBattleSignal { get; set; }

        public override void OnRegister()
        {
            view.Init();
            view.continueBtn.clickSignal.AddListener(Revive);
            view.closeBtn.clickSignal.AddListener(GiveUp);
        }

        public override void OnRemove()
        {
            view.continueBtn.clickSignal.RemoveListener(Revive);
            view.closeBtn.clickSignal.RemoveListener(GiveUp);
        }

        void OnDestroy()
        {
            // OnDestroy repeats the unsubscription, so the button listeners are dropped when the
            // GameObject is destroyed as well as on removal.
            OnRemove();
        }

        private void Revive()
        {
            view.Hide();
            // The count goes up before the dispatch, so a listener reading DungeonData.reviveTimes
            // during the dispatch already sees this revive; a first revive reads 1.
            Service.Get<DungeonData>().reviveTimes++;
            // The revive request names the battle under way by the battle id kept in
            // GameStaticData.
            sendScenarioReviveSignal.Dispatch(Service.Get<GameStaticData>().battleID);
        }

        private void GiveUp()
        {
            view.Hide();
            finishDungeonBattleSignal.Dispatch(false);
        }
    }
}
