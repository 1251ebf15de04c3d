// Recounts the raids left after a raid and when the day's entries are reset.
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
    public class RaidPreparationPopupMediator : Mediator
    {
        [Inject]
        public RaidPreparationPopup view { get; set; }

        [Inject]
        public ShowRaidSuccessfulPopupSignal showRaidSuccessfulPopupSignal { get; set; }

        [Inject]
        public OnResetEnterDungeonSignal onResetEnterDungeonSignal { get; set; }

        public override void OnRegister()
        {
            // A successful raid changes the count of raids left, so the popup recounts after each
            // one.
            showRaidSuccessfulPopupSignal.AddListener(OnRaid);
            // A reset of the day's entries changes the count too, and refreshes the view directly.
            onResetEnterDungeonSignal.AddListener(view.UpdateData);
        }

        public override void OnRemove()
        {
            showRaidSuccessfulPopupSignal.RemoveListener(OnRaid);
            onResetEnterDungeonSignal.RemoveListener(view.UpdateData);
        }

        void OnDestroy()
        {
            OnRemove();
        }

        /// <summary>
        /// The raid-ticket reply itself is not read; UpdateData recounts from the player's current
        /// data.
        /// </summary>
        private void OnRaid(RecUsingRaidTicket rec)
        {
            view.UpdateData();
        }
    }
}
