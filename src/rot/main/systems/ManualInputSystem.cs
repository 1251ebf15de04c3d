// Takes the battle buttons outside the arena: the auto toggles switch the player's auto attack and auto skill, and while the attack button is held the leader ("l") goes for the nearest living monster and strikes it in its attack range, in play only.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.telvodexager;
using rot.utils;

namespace rot.main.systems
{
	public class ManualInputSystem : EntitySystem, ICallback
	{
		bool attacking;
		// Seconds until the leader may strike again, by entity id.
		readonly Dictionary<int, float> attackWait = new Dictionary<int, float>();

		public virtual void Callback(ActionType action, params object[] cookie)
		{
			GameStaticData data = Service.Get<GameStaticData>();
			if (action == ActionType.CLICK_AUTO) data.IsAutoController = !data.IsAutoController;
			else if (action == ActionType.AUTO_SKILL) data.IsAutoSkill = !data.IsAutoSkill;
			else if (action == ActionType.INPUT_ATTACK) attacking = true;
		}

		// The attack button raises its input each frame it is held: one step of the leader's attack for each.
		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			if (!attacking) return;
			attacking = false;
			Entity leader = EntityWorld.TagManager.GetEntity("l");
			if (leader == null || !Service.Get<GameModeData>().IsInPlay || leader.GetComponent<HealthComponent>().CurHealth <= 0f) return;
			Entity target = ArenaAISystem.NearestEnemy(EntityWorld, leader, "e");
			if (target != null) ArenaAISystem.GoFor(leader, target, (float)leader.GetComponent<CharacterMediatorComponent>().abilities.atkRange, attackWait);
		}
	}
}
