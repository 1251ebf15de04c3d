using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class JoystickMediator : Mediator
	{
		[Inject]
		public JoystickView view{ get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal{ get; set; }

		public override void OnRegister()
		{
			// The joystick view is initialised before it can be hidden on exiting the battle
			// scene.
			view.Init();
			exitSignal.AddListener(Hide);
		}

		public override void OnRemove()
		{
			exitSignal.RemoveListener(Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Hide()
		{
			view.Hide();
		}
	}
}
