/*
 * Mediator that hides its HUD container view whenever the exit-battle-scene signal dispatches. It
 * adds the view's Hide as a listener on registration and removes that same method on removal.
 */
namespace rot.main.mediator
{
    using rot.main.signals;
    using rot.main.view;
    using strange.extensions.mediation.impl;

    public class HUDContainerMediator : Mediator
    {
        [Inject]
        public HUDContainerView view { get; set; }

        [Inject]
        public ExitBattleSceneSignal exitSignal { get; set; }

        public override void OnRegister()
        {
            this.exitSignal.AddListener(this.view.Hide);
        }

        public override void OnRemove()
        {
            this.exitSignal.RemoveListener(this.view.Hide);
        }
    }
}
