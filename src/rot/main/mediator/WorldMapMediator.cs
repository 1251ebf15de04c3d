// Moves the world map to a dungeon's region when asked, telling the region to the views that follow it, and reports the scene loaded.
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;

namespace rot.main.mediator
{
	public class WorldMapMediator : Mediator
	{
		[Inject]
		public WorldMapView view { get; set; }

		[Inject]
		public MoveToWorldMapRegion moveSignal { get; set; }

		[Inject]
		public WorldMapChangeRegionSignal changeRegionSignal { get; set; }

		[Inject]
		public ChangeWorldmapRegionSignal changeWorldmapRegionSignal { get; set; }

		[Inject]
		public FinishLoadWorldMapSignal finishLoadWorldMapSignal { get; set; }

		public override void OnRegister()
		{
			moveSignal.AddListener(MoveToDungeon);
			finishLoadWorldMapSignal.Dispatch();
		}

		public override void OnRemove()
		{
			moveSignal.RemoveListener(MoveToDungeon);
		}

		// The nodes shown hide first; the region's map goes to those that follow it.
		void MoveToDungeon(int dungeonId)
		{
			changeRegionSignal.Dispatch();
			changeWorldmapRegionSignal.Dispatch(view.MoveToDungeon(dungeonId));
		}

		void OnDestroy()
		{
			OnRemove();
		}
	}
}
