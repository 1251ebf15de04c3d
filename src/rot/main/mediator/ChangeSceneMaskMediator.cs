/*
 * Drives the scene mask overlay: fade signals show or hide it, and flash signals trigger a flash.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class ChangeSceneMaskMediator : Mediator
	{
		[Inject]
		public ChangeSceneMaskView view{ get; set; }

		[Inject]
		public FadeSceneSignal fadeSignal{ get; set; }

		[Inject]
		public FlashScreenSignal flashSignal{ get; set; }


		public override void OnRegister ()
		{
			view.Init();
			fadeSignal.AddListener(Show);
			flashSignal.AddListener(Flash);
		}

		public override void OnRemove ()
		{
			fadeSignal.RemoveListener(Show);
			flashSignal.RemoveListener(Flash);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Show(bool val)
		{
			// True fades in with 2.0 as the argument and false fades out with 1.0, so showing gets
			// the larger value.
			if(val)
				view.FadeIn(2.0f);
			else
				view.FadeOut(1.0f);
		}

		private void Flash()
		{
			view.Flash();
		}

	}
}
