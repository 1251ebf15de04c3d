/*
 * Bridges dungeon battle signals to the dungeon HUD view: consumed coins are added as gold, and
 * mystic chest signals show or hide the chest. Listeners are attached before view.Init runs.
 */
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DungeonInterfaceMediator : Mediator
	{
		
		[Inject]
		public DungeonInterfaceView view{ get; set; }

		[Inject]
		public ConsumeCoinSignal coinSignal{ get; set; }

		[Inject]
		public ShowMysticChestSignal showMysticSignal{ get; set; }

		public override void OnRegister()
		{
			coinSignal.AddListener(AddGold);
			showMysticSignal.AddListener(ShowMystic);

			view.Init();
		}

		public override void OnRemove()
		{
			coinSignal.RemoveListener(AddGold);
			showMysticSignal.RemoveListener(ShowMystic);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void AddGold(int amount)
		{
			view.AddGold(amount);
		}

		private void ShowMystic(bool isAppear)
		{
			// Every signal-driven show or hide passes true as the second argument.
			view.ShowMystic(isAppear, true);
		}

	}
}
