// Lets the arena heroes cast their skills in the order their teams set (SkillOrderTelvoDexager holds it): while the heroes fight, the hero whose turn it is casts once its skill is ready, then the next one's turn comes; the player's team does so only with auto skill on.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class SkillOrderSystem : EntitySystem
	{
		// The turn in each group's order, counted from its first caster.
		readonly Dictionary<string, int> turns = new Dictionary<string, int>();

		public SkillOrderSystem(bool enabled)
		{
			IsEnabled = enabled;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			ArenaAISystem ai = EntityWorld.SystemManager.GetSystem<ArenaAISystem>();
			if (ai == null || !ai.IsEnabled) return;
			foreach (KeyValuePair<string, SortedDictionary<int, int>> team in Service.Get<SkillOrderTelvoDexager>().entitiesByOrder)
			{
				if (team.Key == "a" && !Service.Get<GameStaticData>().IsAutoSkill) continue;
				List<int> order = new List<int>(team.Value.Values);
				int turn;
				turns.TryGetValue(team.Key, out turn);
				Entity caster = EntityWorld.GetEntity(order[turn % order.Count]);
				ArenaAIComponent casterAI = caster == null ? null : caster.GetComponent<ArenaAIComponent>();
				if (casterAI == null || caster.GetComponent<HealthComponent>().CurHealth <= 0f) turns[team.Key] = turn + 1;
				else if (Service.Get<SkillCooldownManager>().IsReady(casterAI.group, casterAI.index))
				{
					EntityWorld.SystemManager.GetSystem<SkillSystem>().Cast(caster);
					turns[team.Key] = turn + 1;
				}
			}
		}
	}
}
