/*
 * Redraws the arena popup whenever OnChangeArenaTeamSelectSignal fires, by registering popup.Show
 * as a listener. OnDestroy calls OnRemove so the listener is removed with the object.
 */
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using UnityEngine;
using System.Diagnostics.CodeAnalysis;
using rot.net;
using rot.main.signals;

namespace rot.main.view 
{
	public class ArenaPopupMediator : Mediator {

        [Inject]
        public ArenaPopup popup { get; set; }

        [Inject]
        public OnChangeArenaTeamSelectSignal onChangeArenaTeamSelect { get; set; }

		public override void OnRegister() {
            onChangeArenaTeamSelect.AddListener(popup.Show);
		}

		public override void OnRemove() {
            onChangeArenaTeamSelect.RemoveListener(popup.Show);
		}

		private void OnDestroy() {
			OnRemove();
		}
	}
}
