// Adds a story battle's own system: the monster spawn, on the in-play loop, which spawns the monsters of each scene the battle enters.
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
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
			Tools.UpdateLoadingProgressSmall(this);
		}
	}
}
