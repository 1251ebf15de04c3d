// Spawns the monsters of a battle once its delay (in seconds of game time) has passed, or at once when forced.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using rot.main.logic;

namespace rot.main.systems
{
	public class SpawnMonsterSystem : EntitySystem
	{
		protected float delay;
		protected float time;
		protected bool started;

		public SpawnMonsterSystem(float delay)
		{
			this.delay = delay;
		}

		public void ForceStart()
		{
			started = true;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			time += GameEngine.SIM_TIME_PER_FRAME / 1000f;
			if (time >= delay) started = true;
		}
	}
}
