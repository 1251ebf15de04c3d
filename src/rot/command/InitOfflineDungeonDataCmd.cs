// Registers a new MapData named "cave_arena_1" on the blackboard for a cave (mine) battle, where the map and scene commands read it, as the arena's data step does.
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitOfflineDungeonDataCmd : Command
	{
		public override void Execute()
		{
			MapData mapData = new MapData();
			mapData.mapName = "cave_arena_1";
			// -1 marks that no dungeon scene is current.
			Service.Get<DungeonData>().CurrentScenes = -1;
			EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mapData);
		}
	}
}
