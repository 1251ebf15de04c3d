/*
 * Controls the PvP battle HUD: it hides on battle exit and refreshes game speed when play resumes.
 */
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class PvpInterfaceMediator : Mediator
	{
		[Inject]
		public PvpInterfaceView view{ get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal{ get; set; }

		[Inject]
		public PauseGameTimeSignal pauseGameTimeSignal{ get; set; }

		public override void OnRegister()
		{
			exitSignal.AddListener(Hide);
			pauseGameTimeSignal.AddListener(RefreshGameSpeed);
			view.Init();
		}

		public override void OnRemove()
		{
			exitSignal.RemoveListener(Hide);
			pauseGameTimeSignal.RemoveListener(RefreshGameSpeed);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void Hide()
		{
			view.Hide();
		}

		private void RefreshGameSpeed(bool isPause)
		{
			// Runs only on unpause and only while active, since Unity cannot start a coroutine on
			// an inactive GameObject.
			if (!isPause && gameObject.activeInHierarchy) {
				StartCoroutine(view.RefreshGameSpeed());
			}
		}
	}
}
