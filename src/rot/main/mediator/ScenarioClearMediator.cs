/*
 * Redraws the scenario clear view's rewards whenever the update signal fires, and listens from
 * registration until removal.
 */
using rot.main.view;
using UnityEngine;
using rot.main.signals.gameEvent;
using rot.main.telvodexager;
using strange.extensions.signal.impl;

namespace rot.main.mediator
{
	public class ScenarioClearMediator : strange.extensions.mediation.impl.Mediator
	{
		[Inject]
		public ScenarioClearView view { get; set; }

		[Inject]
		public UpdateScenarioClearEventSignal updateSignal{ get; set; }

		public override void OnRegister ()
		{
			base.OnRegister ();
			updateSignal.AddListener (Refresh);
		}

		public override void OnRemove ()
		{
			updateSignal.RemoveListener (Refresh);
			base.OnRemove ();
		}

		
		void Refresh(){
			// This redraws only the reward regions; the event's date title is left as it was.
			this.view.Refresh();
		}
	}
}
