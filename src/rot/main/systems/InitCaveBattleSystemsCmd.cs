/*
 * Registers the cave battle systems on the entity world in the Update loop, matching the PvP setup
 * with three differences. CaveBattleSceneRuleSystem takes slot 4, no skill order system is added,
 * and the tracking camera sits at slot 5, with the camera at 9. After registration AI is disabled
 * by signal and the small loading progress is updated.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.systems;
using rot.main.ai;
using rot.utils;
using Artemis.System;
using Artemis.Manager;
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.components;

namespace rot.main.systems
{
    public class InitCaveBattleSystemsCmd : Command
    {
        public InitCaveBattleSystemsCmd()
        {
        }

        public override void Execute()
        {
            var world = Service.Get<EntityWorld>();
            // Must already be registered on the world; the skill input system and the AI system
            // both wrap this same instance.
            UniversalInputSystem inputSystem = world.SystemManager.GetSystem<UniversalInputSystem>();

            ArenaInputSkillSystem arenaInputSkillSystem = new ArenaInputSkillSystem(inputSystem);
            world.SystemManager.SetSystem<ArenaInputSkillSystem>(arenaInputSkillSystem, GameLoopType.Update, 1, ExecutionType.Update);

            ArenaAISystem arenaAISystem = new ArenaAISystem(true, inputSystem, typeof(ArenaAIComponent));
            world.SystemManager.SetSystem<ArenaAISystem>(arenaAISystem, GameLoopType.Update, 2, ExecutionType.Update);

            NormalSceneRuleSystem normalSceneRuleSystem = new NormalSceneRuleSystem(true);
            world.SystemManager.SetSystem<NormalSceneRuleSystem>(normalSceneRuleSystem, GameLoopType.Update, 3, ExecutionType.Update);

            CaveBattleSceneRuleSystem pvpSceneRuleSystem = new CaveBattleSceneRuleSystem();
            world.SystemManager.SetSystem<CaveBattleSceneRuleSystem>(pvpSceneRuleSystem, GameLoopType.Update, 4, ExecutionType.Update);
            // Init runs only after SetSystem has registered the system, as it does for the
            // tracking camera below.
            pvpSceneRuleSystem.Init();

            MultiTrackingCameraSystem multiTrackingCameraSystem = new MultiTrackingCameraSystem();
            world.SystemManager.SetSystem<MultiTrackingCameraSystem>(multiTrackingCameraSystem, GameLoopType.Update, 5, ExecutionType.Update);
            multiTrackingCameraSystem.Init();

            CameraSystem cameraSystem = new CameraSystem(true);
            world.SystemManager.SetSystem<CameraSystem>(cameraSystem, GameLoopType.Update, 9, ExecutionType.Update);

            Service.Get<SignalManager>().disableAISignal.Dispatch(true);
            Tools.UpdateLoadingProgressSmall(this);
        }
    }
}
