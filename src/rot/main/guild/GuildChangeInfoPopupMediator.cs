/*
 * Connects guild-edit signals to GuildChangeInfoPopup. Flag-id, privacy and flag-color signals
 * feed the popup's matching setters. The edit-info result signal hides the popup. OnRemove
 * detaches the same four listeners, and OnDestroy calls OnRemove so they are detached when the
 * object goes away. The flag setters ignore updates while the popup is inactive.
 */
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using rot.main.signals;

namespace rot.main.guild
{
    public class GuildChangeInfoPopupMediator : strange.extensions.mediation.impl.Mediator
    {
        [Inject]
        public GuildChangeInfoPopup view { get; set; }

        [Inject]
        public ChangeGuildFlagIdSignal changeGuildFlagIdSignal { get; set; }

		[Inject]
		public ChangeGuildPrivacySignal changeGuildPrivacySignal { get; set; }

		[Inject]
		public GmOnEditGuildInfoSignal gmOnEditGuildInfoSignal{ get; set; }

        [Inject]
        public ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }

        public override void OnRegister()
        {
            changeGuildFlagIdSignal.AddListener(view.ChangeGuildFlagId);
			changeGuildPrivacySignal.AddListener (view.OnChangeGuildPrivacy);
            gmOnEditGuildInfoSignal.AddListener(Hide);
            changeGuildFlagColorSignal.AddListener(view.ChangeGuildFlagColorType);
        }

        public override void OnRemove()
        {
            changeGuildFlagIdSignal.RemoveListener(view.ChangeGuildFlagId);
			changeGuildPrivacySignal.RemoveListener (view.OnChangeGuildPrivacy);
            gmOnEditGuildInfoSignal.RemoveListener(Hide);
            changeGuildFlagColorSignal.RemoveListener(view.ChangeGuildFlagColorType);
        }

		private void OnDestroy()
		{
			OnRemove ();
		}

		private void Hide()
		{
			// Calls the popup's click-handler Hide overload, the same one the close button uses,
			// with no source object.
			view.Hide (null);
		}
	}
}
