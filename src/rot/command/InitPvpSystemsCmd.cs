/*
 * Registers the PvP battle systems on the entity world in the Update loop, ordered by the number
 * passed to SetSystem. The order runs arena skill input (1), arena AI (2), normal scene rules (3),
 * PvP scene rules (4), skill order (5), multi-target camera tracking (6), and the camera (9). The
 * input and AI systems wrap the UniversalInputSystem, which must already be registered on the
 * world.
 */
using strange.extensions.command.impl;
using rot.main.systems;
using rot.main.ai;
using Artemis.System;
using Artemis.Manager;
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
    public class InitPvpSystemsCmd : Command
    {
        public InitPvpSystemsCmd()
        {
        }

        public override void Execute()
        {
            var world = Service.Get<EntityWorld>();
            UniversalInputSystem inputSystem = world.SystemManager.GetSystem<UniversalInputSystem>();

            ArenaInputSkillSystem arenaInputSkillSystem = new ArenaInputSkillSystem(inputSystem);
            world.SystemManager.SetSystem<ArenaInputSkillSystem>(arenaInputSkillSystem, GameLoopType.Update, 1, ExecutionType.Update);

            ArenaAISystem arenaAISystem = new ArenaAISystem(true, inputSystem, typeof(ArenaAIComponent));
            world.SystemManager.SetSystem<ArenaAISystem>(arenaAISystem, GameLoopType.Update, 2, ExecutionType.Update);

            NormalSceneRuleSystem normalSceneRuleSystem = new NormalSceneRuleSystem(true);
            world.SystemManager.SetSystem<NormalSceneRuleSystem>(normalSceneRuleSystem, GameLoopType.Update, 3, ExecutionType.Update);

            PvpSceneRuleSystem pvpSceneRuleSystem = new PvpSceneRuleSystem();
            world.SystemManager.SetSystem<PvpSceneRuleSystem>(pvpSceneRuleSystem, GameLoopType.Update, 4, ExecutionType.Update);
            // Init is called only after SetSystem has registered the system, here and for the
            // tracking camera below.
            pvpSceneRuleSystem.Init();

            SkillOrderSystem skillOrderSystem = new SkillOrderSystem(true);
            world.SystemManager.SetSystem<SkillOrderSystem>(skillOrderSystem, GameLoopType.Update, 5, ExecutionType.Update);

            MultiTrackingCameraSystem multiTrackingCameraSystem = new MultiTrackingCameraSystem();
            world.SystemManager.SetSystem<MultiTrackingCameraSystem>(multiTrackingCameraSystem, GameLoopType.Update, 6, ExecutionType.Update);
            multiTrackingCameraSystem.Init();

            CameraSystem cameraSystem = new CameraSystem(true);
            world.SystemManager.SetSystem<CameraSystem>(cameraSystem, GameLoopType.Update, 9, ExecutionType.Update);

            // Dispatched once every system is registered, so the battle systems start with AI
            // disabled.
            Service.Get<SignalManager>().disableAISignal.Dispatch(true);
        }
    }
}
