// Adds a story battle's own systems, on the in-play loop: the monster spawn, which spawns the monsters of each scene the battle enters, and the monsters' AI.
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.systems;
using rot.utils;
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitDungeonSystemCmd : Command
	{
		public override void Execute()
		{
			EntityWorld world = Service.Get<EntityWorld>();
			world.SystemManager.SetSystem(new SpawnMonsterSystem(0f), GameLoopType.GAME_IN_PLAY, 15, ExecutionType.Update);
			world.SystemManager.SetSystem(new MonsterAISystem(), GameLoopType.GAME_IN_PLAY, 12, ExecutionType.Update);
			Tools.UpdateLoadingProgressSmall(this);
		}
	}
}
