/*
 * Puts a new MapData named "pvp_arena_1" on the blackboard under "MapData", the key the PvP load
 * and scene setup commands read back, and sets the dungeon's CurrentScenes to -1.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Artemis.System;

namespace rot.command
{
	public class InitPvpDungeonDataCmd : Command
	{
		public InitPvpDungeonDataCmd()
		{
		}

		public override void Execute()
		{
            MapData mapData = new MapData();
            mapData.mapName = "pvp_arena_1";

            Service.Get<DungeonData>().CurrentScenes = -1;
            EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mapData);
		}
	}
}
