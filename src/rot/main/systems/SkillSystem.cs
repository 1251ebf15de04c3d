// Casts the heroes' skills; the tower rules call back into it. An arena hero whose skill was asked for (its button, or its team's skill order) casts it once it is ready: a hit on the nearest living hero of the other side, counted in the battle's PvpDamageManager, and its cooldown starts again.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class SkillSystem : EntitySystem
	{
		public SkillSystem() : base(typeof(ArenaInputSkillComponent))
		{
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			foreach (Entity e in new List<Entity>(entities.Values))
			{
				ArenaInputSkillComponent input = e.GetComponent<ArenaInputSkillComponent>();
				if (!input.castRequested) continue;
				input.castRequested = false;
				Cast(e);
			}
		}

		public void Cast(Entity caster)
		{
			ArenaAIComponent ai = caster.GetComponent<ArenaAIComponent>();
			SkillCooldownManager cooldowns = Service.Get<SkillCooldownManager>();
			if (caster.GetComponent<HealthComponent>().CurHealth <= 0f || !cooldowns.IsReady(ai.group, ai.index)) return;
			Entity target = ArenaAISystem.NearestEnemy(EntityWorld, caster, ai.group == "a" ? "e" : "a");
			if (target == null) return;
			DamageCalculationSystem.DealDamage(caster, target);
			Service.Get<PvpDamageManager>().AddSkill(caster);
			cooldowns.Restart(ai.group, ai.index);
		}
	}
}
