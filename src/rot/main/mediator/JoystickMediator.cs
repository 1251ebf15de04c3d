/*
 * Sets up the on-screen joystick and attaches its callback only outside arena modes, so in arena
 * modes view.callback is left as it was. The joystick hides when the battle scene exits.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.systems;
using rot.main.view;
using rot.utils;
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
			view.Init();
			// Outside the arena the stick drives the leader, through the input system the buttons reach.
			if (!Utils.IsPvpTypeMode()) view.callback = Service.Get<Artemis.EntityWorld>().SystemManager.GetSystem<ManualInputSystem>();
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
