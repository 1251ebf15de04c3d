// The wait of a tower floor's waves: it starts again with each new wave. The monsters of each wave (the dungeon's current scene) are spawned by the floor's SpawnMonsterSystem.
using System.Collections.Generic;
using Artemis;
using rot.main.logic;

namespace rot.main.systems
{
	public class TowerSpawnSystem : SpawnMonsterSystem
	{
		public TowerSpawnSystem() : base(0f)
		{
		}

		public void ResetTime()
		{
			time = 0f;
			started = false;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			time += GameEngine.SIM_TIME_PER_FRAME / 1000f;
			if (time >= delay) started = true;
		}
	}
}
