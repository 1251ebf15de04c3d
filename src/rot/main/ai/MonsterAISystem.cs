// The monsters' AI in a story or tower battle, in play only: each living monster goes for the nearest living hero of the player's side (a member only while summoned), at its move speed, and strikes it in its attack range as often as its attack speed allows, as an arena hero does.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using rot.main.components;

namespace rot.main.ai
{
	public class MonsterAISystem : EntitySystem
	{
		// Seconds until each monster may strike again, by entity id.
		readonly Dictionary<int, float> attackWait = new Dictionary<int, float>();

		public MonsterAISystem() : base(typeof(NewMonsterAIComponent))
		{
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			foreach (Entity self in new List<Entity>(entities.Values))
			{
				if (self.GetComponent<HealthComponent>().CurHealth <= 0f) continue;
				Entity target = ArenaAISystem.NearestEnemy(EntityWorld, self, "a");
				if (target != null) ArenaAISystem.GoFor(self, target, self.GetComponent<NewMonsterAIComponent>().atkRange, attackWait);
			}
		}
	}
}
