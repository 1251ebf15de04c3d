// Binds the boss bar to the boss when the boss warning fires, as the boss has then entered.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class BossHealthBarMediator : Mediator
    {
        [Inject]
        public BossHealthBarView view { get; set; }

        [Inject]
        public UITriggerBossEffectSignal triggerSignal { get; set; }

        public override void OnRegister()
        {
            triggerSignal.AddListener(view.Activate);
        }

        public override void OnRemove()
        {
            triggerSignal.RemoveListener(view.Activate);
        }

        void OnDestroy()
        {
            OnRemove();
        }
    }
}
