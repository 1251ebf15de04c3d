/*
 * Connects an ArenaOpponentView to the PvP start request: while registered, each opponent id
 * raised on the view's slectOpponent signal is forwarded to SendPvpStartSignal. OnDestroy calls
 * OnRemove so the listener is detached when the object is destroyed.
 */
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using rot.main.signals;
using UnityEngine;
using System.Diagnostics.CodeAnalysis;
using rot.main.telvodexager;
using rot.net;


namespace rot.main.view {
	public class ArenaOpponentMediator : Mediator {

		[Inject]
		public ArenaOpponentView view { get; set; }

        [Inject]
        public SendPvpStartSignal sendPvpStartSignal { get; set; }

		public override void OnRegister() {
            view.slectOpponent.AddListener(SendPvpStartSignal);
		}

		public override void OnRemove() {
            view.slectOpponent.RemoveListener(SendPvpStartSignal);
		}

		private void OnDestroy() {
			OnRemove();
		}

        private void SendPvpStartSignal(string opponentID)
        {
            sendPvpStartSignal.Dispatch(opponentID);
        }
	}
}
