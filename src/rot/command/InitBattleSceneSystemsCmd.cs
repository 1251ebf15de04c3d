// Adds the systems every battle world shares: the touch input, the camera, the battle buttons, the skills and their cooldowns, and the frame count; the mode's own systems come next.
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.systems;
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitBattleSceneSystemsCmd : Command
	{
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(new UniversalInputSystem(), GameLoopType.Update, 0);
			world.SystemManager.SetSystem(new ManualInputSystem(), GameLoopType.Update, 1);
			world.SystemManager.SetSystem(new NormalSceneRuleSystem(true), GameLoopType.Update, 3);
			world.SystemManager.SetSystem(new SkillSystem(), GameLoopType.Update, 7);
			world.SystemManager.SetSystem(new SkillCooldownSystem(), GameLoopType.Update, 8);
			world.SystemManager.SetSystem(new CameraSystem(true), GameLoopType.Update, 9);
		}
	}
}
