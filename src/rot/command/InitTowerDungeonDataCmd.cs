/*
 * Sets the tower map: a new MapData named boss_arena_2 is stored on the Artemis EntitySystem
 * blackboard under the key MapData.
 */
using Artemis;
using rot.main.telvodexager;
using rot.main.systems;
using UnityEngine;
using Artemis.System;

namespace rot.command
{
    public class InitTowerDungeonDataCmd : strange.extensions.command.impl.Command
    {
        public InitTowerDungeonDataCmd()
        {
        }

        public override void Execute()
        {
            // set map data
            MapData mapData = new MapData();
            mapData.mapName = "boss_arena_2";
            EntitySystem.BlackBoard.SetEntry<MapData>("MapData", mapData);
        }
    }
}
