/*
 * Connects MapStarProgressView to five signals. Scenario mode changes, moves to a dungeon's map,
 * difficulty changes, chest status updates and world-map region changes each call the matching
 * view method. OnRegister subscribes and then calls view.Init to pick the starting map. OnRemove
 * unsubscribes the same five and is also called from OnDestroy.
 */
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.starchest;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.starchest
{
	public class MapStarProgressMediator : Mediator {

		[Inject]
		public MoveToWorldMapRegion moveSignal {get; set;}
		[Inject]
		public MapStarProgressView view {get; set;}
		[Inject]
		public ChangeScenarioModeSignal changeScenarioModeSignal { get; set;}
		[Inject]
		public ChangeScenarioMapDifficultySignal changeScenarioMapDifficultySignal { get; set;}
		[Inject]
		public UpdateStarChestStatusSignal updateStarChestStatusSignal { get; set; }
		[Inject]
		public ChangeWorldmapRegionSignal changeWorldmapRegionSignal { get; set; }

		public override void OnRegister()
		{
			changeScenarioModeSignal.AddListener(view.ChangeScenarioMode);
			moveSignal.AddListener(view.MoveToMapWithDungeonId);
			changeScenarioMapDifficultySignal.AddListener(view.ChangeMapDifficulty);
			updateStarChestStatusSignal.AddListener(view.UpdateData);
			changeWorldmapRegionSignal.AddListener(view.ChangeMapRegion);

			// Init sets mode, map and difficulty from the current dungeon, so the view has data
			// before any signal arrives.
			view.Init();
		}

		public override void OnRemove()
		{
			changeScenarioModeSignal.RemoveListener(view.ChangeScenarioMode);
			moveSignal.RemoveListener(view.MoveToMapWithDungeonId);
			changeScenarioMapDifficultySignal.RemoveListener(view.ChangeMapDifficulty);
			updateStarChestStatusSignal.RemoveListener(view.UpdateData);
			changeWorldmapRegionSignal.RemoveListener(view.ChangeMapRegion);
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
