// Takes the battle buttons and the joystick outside the arena: the auto toggles switch the player's auto attack and auto skill. In play only: while the attack button is held the leader ("l") goes for the nearest living monster and strikes it in its attack range; the skill button casts the leader's skill, a hit on the nearest monster, once its cooldown allows; a member's button summons the member of that team slot beside the leader, who fights the nearest monster for its summon time and then hides again; while the joystick is held the leader moves in its direction at its move speed.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.logic;
using rot.main.telvodexager;
using rot.utils;
using UnityEngine;

namespace rot.main.systems
{
	public class ManualInputSystem : EntitySystem, ICallback
	{
		bool attacking;
		bool casting;
		// The joystick's direction while it is held, else zero.
		Vector3 moving;
		// The team slots whose summon was asked for since the last step.
		readonly List<int> summons = new List<int>();
		// Seconds each summoned member has still to stay.
		readonly Dictionary<Entity, float> summoned = new Dictionary<Entity, float>();
		// Seconds until the leader or a member may strike again, by entity id.
		readonly Dictionary<int, float> attackWait = new Dictionary<int, float>();

		public virtual void Callback(ActionType action, params object[] cookie)
		{
			GameStaticData data = Service.Get<GameStaticData>();
			if (action == ActionType.CLICK_AUTO) data.IsAutoController = !data.IsAutoController;
			else if (action == ActionType.AUTO_SKILL) data.IsAutoSkill = !data.IsAutoSkill;
			else if (action == ActionType.INPUT_ATTACK) attacking = true;
			else if (action == ActionType.INPUT_SKILL) casting = true;
			else if (action >= ActionType.INPUT_MEMBER_1 && action <= ActionType.INPUT_MEMBER_HIRED) summons.Add(action - ActionType.INPUT_SKILL);
			else if (action == ActionType.JOYSTICK_MOVE) moving = (Vector3)cookie[0];
			else if (action == ActionType.JOYSTICK_MOVE_END) moving = Vector3.zero;
		}

		// The attack button raises its input each frame it is held: one step of the leader's attack for each.
		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			bool attack = attacking, cast = casting;
			attacking = casting = false;
			List<int> slots = new List<int>(summons);
			summons.Clear();
			Entity leader = EntityWorld.TagManager.GetEntity("l");
			if (leader == null || !Service.Get<GameModeData>().IsInPlay || leader.GetComponent<HealthComponent>().CurHealth <= 0f) return;
			foreach (int slot in slots) Summon(slot, leader);
			FightSummoned();
			if (moving != Vector3.zero) ArenaAISystem.Step(leader, moving, float.MaxValue);
			Entity target = ArenaAISystem.NearestEnemy(EntityWorld, leader, "e");
			if (target == null) return;
			if (attack) ArenaAISystem.GoFor(leader, target, (float)leader.GetComponent<CharacterMediatorComponent>().abilities.atkRange, attackWait);
			SkillCooldownManager cooldowns = Service.Get<SkillCooldownManager>();
			if (cast && cooldowns.IsReady("a", 0))
			{
				DamageCalculationSystem.DealDamage(leader, target);
				cooldowns.Restart("a", 0);
			}
		}

		// The living member of the slot, if it is not out yet, comes out beside the leader.
		void Summon(int slot, Entity leader)
		{
			foreach (Entity e in EntityWorld.GroupManager.GetEntities("a"))
			{
				MemberAIComponent ai = e == null ? null : e.GetComponent<MemberAIComponent>();
				if (ai == null || ai.teamSlot != slot || summoned.ContainsKey(e) || e.GetComponent<HealthComponent>().CurHealth <= 0f) continue;
				ArenaAISystem.PutAt(e, leader.GetComponent<TransformComponent>().absolutePos);
				Show(e, true);
				summoned[e] = ai.summonTime;
			}
		}

		// Each summoned member goes for the nearest living monster until its time is up or it dies; then it hides.
		void FightSummoned()
		{
			foreach (Entity member in new List<Entity>(summoned.Keys))
			{
				summoned[member] -= GameEngine.SIM_TIME_PER_FRAME / 1000f;
				if (summoned[member] > 0f && member.GetComponent<HealthComponent>().CurHealth > 0f)
				{
					Entity target = ArenaAISystem.NearestEnemy(EntityWorld, member, "e");
					if (target != null) ArenaAISystem.GoFor(member, target, member.GetComponent<MemberAIComponent>().atkRange, attackWait);
					continue;
				}
				Show(member, false);
				summoned.Remove(member);
			}
		}

		// A member out of the battle is hidden, without its HUD, and takes no hits.
		static void Show(Entity member, bool shown)
		{
			member.GetComponent<CharacterMediatorComponent>().GetGameObject().SetActive(shown);
			member.GetComponent<HUDMediatorComponent>().SetActive(shown);
			member.GetComponent<HealthComponent>().Immunity = !shown;
		}
	}
}
