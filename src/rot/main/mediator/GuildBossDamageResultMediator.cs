/*
 * Connects the damage-result update signal to the result view's SetResult. It detaches the
 * listener on removal and again when the object is destroyed.
 */
namespace rot.main.mediator
{
    public class GuildBossDamageResultMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public view.GuildBossDamageResultView view { get; set; }

        [Inject]
        public guild.OnUpdateGuildBossDamageResultSignal updateSignal { get; set; }

        public override void OnRegister()
        {
            base.OnRegister();
            updateSignal.AddListener(view.SetResult);
        }

        public override void OnRemove()
        {
            base.OnRemove();
            updateSignal.RemoveListener(view.SetResult);
        }

        /// <summary>
        /// Calls OnRemove so the listener is detached on destroy as well.
        /// </summary>
        void OnDestroy()
        {
            OnRemove();
        }
    }
}
