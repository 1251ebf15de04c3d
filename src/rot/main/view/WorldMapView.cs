// The world map scene's screen: a region for each map, holding the nodes of that map's dungeons. It opens on the
// region of the current dungeon (else the highest the player has unlocked) and moves to the region of a dungeon.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class WorldMapView : View
	{
		public WorldRegionView[] regions;

		// After every node has woken, as the scene's first frame does.
		void Start()
		{
			DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
			int dungeonId = dungeon != null ? dungeon.id : Service.Get<WorldMapData>().GetHighestUnlockedScenario(Service.Get<GameStaticData>().dungeonMode).scenarioId;
			Service.Get<SignalManager>().moveToWorldMapRegion.Dispatch(dungeonId);
		}

		// Shows the dungeon's region with its nodes; gives the region's map id.
		public int MoveToDungeon(int dungeonId)
		{
			DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
			DungeonInfo dungeon = config.GetDungeon(dungeonId);
			Service.Get<GameStaticData>().dungeonMode = dungeon.mode;
			for (int i = 0; i < regions.Length; i++)
			{
				NGUITools.SetActive(regions[i].gameObject, i == dungeon.mapID - 1);
			}
			DungeonNodeView[] nodes = regions[dungeon.mapID - 1].GetComponentsInChildren<DungeonNodeView>(true);
			DungeonInfo[] dungeons = config.GetDungeons(dungeon.mode, dungeon.mapID, dungeon.difficult, nodes.Length);
			for (int i = 0; i < nodes.Length; i++)
			{
				nodes[i].Init(i < dungeons.Length ? dungeons[i].id : -1, dungeon.mapID, i + 1);
				nodes[i].RefreshDisplay(true);
			}
			return dungeon.mapID;
		}
	}
}
