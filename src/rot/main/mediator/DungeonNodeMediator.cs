/*
 * Dungeon node on the world map. It reacts to region and scenario mode changes through its view
 * and starts hidden. On click it requests that dungeon's data and then shows the info popup.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using rot.main.signals;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class DungeonNodeMediator : Mediator
	{

		[Inject]
		public DungeonNodeView view{ get; set;}

		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal{ get; set;}

		[Inject]
		public ChangeScenarioModeSignal changeScenarioModeSignal{ get; set;}

		public override void OnRegister()
		{
			changeRegionSignal.AddListener(ChangeRegion);
			changeScenarioModeSignal.AddListener(view.OnChangeScenarioMode);
			view.Hide();
		}

		public override void OnRemove()
		{
			changeRegionSignal.RemoveListener(ChangeRegion);
			changeScenarioModeSignal.RemoveListener(view.OnChangeScenarioMode);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		private void OnClick()
		{
			// The load is dispatched first, so data for this node's dungeon id is requested before
			// the info popup opens.
			Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(view.GetDungeonID());
			Service.Get<SignalManager>().showDungeonInfoPopupSignal.Dispatch();
		}

		private void ChangeRegion()
		{
			view.OnChangeRegion();
		}

	}
}
