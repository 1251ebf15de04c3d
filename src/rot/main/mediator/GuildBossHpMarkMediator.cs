/*
 * Feeds the guild boss's initial HP to the HP mark view. On register it listens for the init-HP
 * signal and converts each parameter into a fraction for the view's bar.
 */
namespace rot.main.mediator
{
    public class GuildBossHpMarkMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public view.GuildBossHpMarkView view { get; set; }

        [Inject]
        public signals.SetupGuildBossInitHpSignal initHpSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();            
            initHpSignal.AddListener(InitHp);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            initHpSignal.RemoveListener(InitHp);
        }

        void InitHp(signals.GuildBossInitHpParameter param)
        {
            // The fraction is current HP over max HP. For example, 6000 of 10000 sets the bar to
            // 0.6.
            view.InitHp(param.curHp / param.maxHp);
        }
    }
}
