/*
 * Connects ChangeScenarioModeSignal to EliteModeEffectView.RefreshDisplay on register, then
 * initialises the view. It removes the listener on removal and again from OnDestroy.
 */
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.signals;
using rot.main.telvodexager;
using rot.config;

namespace rot.main.mediator
{
	public class EliteModeEffectMediator: Mediator
	{
		[Inject]
		public EliteModeEffectView view { set; get; }

		[Inject]
		public ChangeScenarioModeSignal changeScenarioModeSignal { set; get; }

		public override void OnRegister ()
		{
			changeScenarioModeSignal.AddListener (view.RefreshDisplay);
			view.Init ();
		}

		public override void OnRemove ()
		{
			changeScenarioModeSignal.RemoveListener (view.RefreshDisplay);
		}

		void OnDestroy ()
		{
			OnRemove ();
		}
	}
}
