/*
 * Links battle signals to the battle HUD. Boss ids are added as targets, leaving battle hides the
 * HUD, and a set-active signal toggles the whole GameObject through NGUITools.
 * OnShowVictoryCongrat hides the hp bars when called.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class InterfaceMediator : Mediator
	{
		[Inject]
		public InterfaceView view{ get; set; }

		[Inject]
		public AddBossIDSignal bossIDSignal{ get; set; }

		[Inject]
		public ExitBattleSceneSignal exitSignal{ get; set; }

		[Inject]
		public SetActiveInterfaceViewSignal setActiveInterfaceViewSignal{ get; set; }

		public override void OnRegister()
		{
			bossIDSignal.AddListener(AddTargetID);
			exitSignal.AddListener(Hide);
			setActiveInterfaceViewSignal.AddListener(SetActive);

			view.Init();
		}

		public override void OnRemove()
		{
			setActiveInterfaceViewSignal.RemoveListener(SetActive);
			bossIDSignal.RemoveListener(AddTargetID);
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

		private void AddTargetID(int id)
		{
			view.AddTargetID(id);
		}

		public void OnShowVictoryCongrat()
		{
			view.HideHpBars();
		}

		private void SetActive(bool active)
		{
			// Unlike Hide, which goes through the view, this switches the GameObject itself on or
			// off.
			NGUITools.SetActive(gameObject, active);
		}
	}
}
