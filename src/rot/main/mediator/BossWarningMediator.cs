/*
 * Mediator that forwards every dispatch of the boss-effect trigger signal to its view's
 * TriggerEffect. It listens from registration and stops on removal. OnDestroy calls OnRemove, so
 * the listener is also dropped when the object is destroyed.
 */
namespace rot.main.mediator
{
    using rot.main.signals;
    using rot.main.view;
    using strange.extensions.mediation.impl;

    public class BossWarningMediator : Mediator
    {
        [Inject]
        public BossWarningView view { get; set; }

        [Inject]
        public UITriggerBossEffectSignal triggerSignal { get; set; }

        public override void OnRegister()
        {
            this.triggerSignal.AddListener(this.TriggerEffect);
        }

        public override void OnRemove()
        {
            this.triggerSignal.RemoveListener(this.TriggerEffect);
        }

        private void OnDestroy()
        {
            this.OnRemove();
        }

        private void TriggerEffect()
        {
            this.view.TriggerEffect();
        }
    }
}
