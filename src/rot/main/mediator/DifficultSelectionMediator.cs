/*
 * Mediator linking DifficultSelectionView to two signals. Both a difficulty update and a world-map
 * region move make the view refresh its selection. OnRegister subscribes and then calls view.Init.
 * OnRemove unsubscribes the same two handlers, so the view stops refreshing after removal.
 */
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.main.view;

namespace rot.main.mediator {
    public class DifficultSelectionMediator : Mediator {
        [Inject] public DifficultSelectionView view { get; set; }

        [Inject]
        public UpdateWorldMapDifficultySignal updateDifficultSignal { get; set; }

        [Inject]
        public MoveToWorldMapRegion moveSignal { get; set; }

        public override void OnRegister() {
            base.OnRegister();
            updateDifficultSignal.AddListener(Activate);
            moveSignal.AddListener(OnChangeRegion);
            view.Init();
        }

        public override void OnRemove() {
            base.OnRemove();
            updateDifficultSignal.RemoveListener(Activate);
            moveSignal.RemoveListener(OnChangeRegion);
        }

        void Activate() {
            view.Refresh();
        }

        void OnChangeRegion(int dungeonId) {
            view.Refresh();
        }
    }
}
