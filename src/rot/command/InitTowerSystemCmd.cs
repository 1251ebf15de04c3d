/*
 * Registers the tower battle's Artemis systems on the shared EntityWorld for the GAME_IN_PLAY
 * loop, all on Update. On the final floor of the current dungeon a trap spawn system is added and
 * both spawners are force-started. In either case the rule system's callback is then set to the
 * world's SkillSystem and the loading progress is advanced.
 */
using rot.main.telvodexager;
using rot.main.systems;
using rot.main.ai;
using UnityEngine;
using Artemis;
using drataTo.Utils.Core;
using rot.utils;
using Artemis.Manager;
using Artemis.System;

namespace rot.command
{
    public class InitTowerSystemCmd : strange.extensions.command.impl.Command
    {
        public InitTowerSystemCmd() { }

        /// <summary>
        /// Adds the monster spawn, monster AI, tower rule and tower spawn systems with priorities 15, 12, 10 and 5.
        /// </summary>
        public override void Execute()
        {
            EntityWorld world = Service.Get<EntityWorld>();

            SpawnMonsterSystem spawnMonsterSystem = new SpawnMonsterSystem(0f);
            world.SystemManager.SetSystem(spawnMonsterSystem, GameLoopType.GAME_IN_PLAY, 15, ExecutionType.Update);
            world.SystemManager.SetSystem(new MonsterAISystem(), GameLoopType.GAME_IN_PLAY, 12, ExecutionType.Update);

            TowerSceneRuleSystem towerSceneRuleSystem = new TowerSceneRuleSystem();
            world.SystemManager.SetSystem(towerSceneRuleSystem, GameLoopType.GAME_IN_PLAY, 10, ExecutionType.Update);

            TowerSpawnSystem towerSpawnSystem = new TowerSpawnSystem();
            world.SystemManager.SetSystem(towerSpawnSystem, GameLoopType.GAME_IN_PLAY, 5, ExecutionType.Update);

            // The trap system takes the current dungeon's map ID and priority 7, between the rule
            // system and the tower spawn system.
            if (IsFinalFloor())
            {
                TowerTrapSpawnSystem towerTrapSpawnSystem = new TowerTrapSpawnSystem(Service.Get<DungeonData>().CurrentDungeon.mapID);
                world.SystemManager.SetSystem(towerTrapSpawnSystem, GameLoopType.GAME_IN_PLAY, 7, ExecutionType.Update);

                // force start
                spawnMonsterSystem.ForceStart();
                towerSpawnSystem.ForceStart();
            }
            towerSceneRuleSystem.SystemCallback = world.SystemManager.GetSystem<SkillSystem>();

            Tools.UpdateLoadingProgressSmall(this);
        }

        /// <summary>
        /// Splits the current dungeon into indexes: integer division mapID / 1000 gives the dungeon
        /// index and id - mapID the floor index. Example: mapID 3000 and id 3004 give dungeon 3,
        /// floor 4.
        /// </summary>
        private bool IsFinalFloor()
        {
            DungeonInfo dungeon = Service.Get<DungeonData>().CurrentDungeon;
            int dungeonIndex = dungeon.mapID/ 1000;
            int floorIndex = dungeon.id - dungeon.mapID;
            return Service.Get<TowerOfDevilsManager>().IsFinalFloor(dungeonIndex, floorIndex);
        }
    }
}
