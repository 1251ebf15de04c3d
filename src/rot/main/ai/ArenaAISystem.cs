// The arena heroes' AI; the battle disables it while the scene is set up and enables it when the fight starts. Each living hero goes for the nearest living hero of the other side, at its move speed, and strikes it once in its attack range, as often as its attack speed allows.
using System;
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using rot.main.components;
using rot.main.logic;
using rot.main.systems;
using UnityEngine;

namespace rot.main.ai
{
	public class ArenaAISystem : EntitySystem
	{
		const float STEP_SECONDS = GameEngine.SIM_TIME_PER_FRAME / 1000f;

		UniversalInputSystem inputSystem;
		// Seconds until each hero may strike again, by entity id.
		readonly Dictionary<int, float> attackWait = new Dictionary<int, float>();

		// Runs over the entities that carry the given AI component.
		public ArenaAISystem(bool enabled, UniversalInputSystem inputSystem, Type aiComponentType) : base(aiComponentType)
		{
			IsEnabled = enabled;
			this.inputSystem = inputSystem;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			foreach (Entity self in new List<Entity>(entities.Values))
			{
				if (self.GetComponent<HealthComponent>().CurHealth <= 0f) continue;
				ArenaAIComponent ai = self.GetComponent<ArenaAIComponent>();
				Entity target = NearestEnemy(EntityWorld, self, ai.group == "a" ? "e" : "a");
				if (target == null) continue;
				GoFor(self, target, ai.atkRange, attackWait);
			}
		}

		// One step of a hero going for its target: it moves towards it at its move speed until the target is in its attack range, then strikes it as often as its attack speed allows (the wait left, by entity id, in attackWait).
		public static void GoFor(Entity self, Entity target, float atkRange, Dictionary<int, float> attackWait)
		{
			float wait;
			attackWait.TryGetValue(self.Id, out wait);
			attackWait[self.Id] = wait -= STEP_SECONDS;
			TransformComponent trans = self.GetComponent<TransformComponent>();
			Vector3 toTarget = target.GetComponent<TransformComponent>().absolutePos - trans.absolutePos;
			toTarget.y = 0f;
			float distance = toTarget.magnitude;
			if (distance > atkRange)
			{
				Step(self, toTarget / distance, distance);
			}
			else if (wait <= 0f)
			{
				DamageCalculationSystem.DealDamage(self, target);
				double atkSPD = self.GetComponent<CharacterMediatorComponent>().abilities.atkSPD;
				attackWait[self.Id] = atkSPD > 0 ? (float)(1.0 / atkSPD) : 1f;
			}
		}

		// One step of the entity along the direction at its move speed, no further than the given distance.
		public static void Step(Entity self, Vector3 direction, float maxDistance)
		{
			TransformComponent trans = self.GetComponent<TransformComponent>();
			trans.forward = direction;
			PutAt(self, trans.absolutePos + direction * Mathf.Min(self.GetComponent<AgentComponent>().agent.maxSpeed_ * STEP_SECONDS, maxDistance));
		}

		// Puts the entity and its character at the position.
		public static void PutAt(Entity self, Vector3 pos)
		{
			TransformComponent trans = self.GetComponent<TransformComponent>();
			trans.absolutePos = trans.absolutePosWorldView = pos;
			self.GetComponent<CharacterMediatorComponent>().GetGameObject().transform.position = pos;
		}

		// The living hero of the group nearest to the entity, or null when none is left; an immune one (a member not summoned) is passed over.
		public static Entity NearestEnemy(EntityWorld world, Entity self, string group)
		{
			Vector3 pos = self.GetComponent<TransformComponent>().absolutePos;
			Entity nearest = null;
			float best = float.MaxValue;
			foreach (Entity e in world.GroupManager.GetEntities(group))
			{
				if (e == null || e.GetComponent<HealthComponent>().CurHealth <= 0f || e.GetComponent<HealthComponent>().Immunity) continue;
				float d = (e.GetComponent<TransformComponent>().absolutePos - pos).sqrMagnitude;
				if (d < best)
				{
					best = d;
					nearest = e;
				}
			}
			return nearest;
		}
	}
}
