// Works out the damage of each hit: the attacker's attack less the target's defence, at least 1. The target's HUD shows it, a target with no health left dies, the boss bar hears of each hit it deals (entity id, damage), and an arena hero's hit is counted in the battle's PvpDamageManager.
using System;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;
using rot.main.telvodexager;
using utils.hudtext;

namespace rot.main.systems
{
	public class DamageCalculationSystem : EntitySystem
	{
		public static event Action<int, float> On_EntityBeDealDamage;

		public static void DealDamage(Entity attacker, Entity target)
		{
			HealthComponent health = target.GetComponent<HealthComponent>();
			if (health.CurHealth <= 0f || health.Immunity) return;
			EntityAbilities atk = attacker.GetComponent<CharacterMediatorComponent>().abilities;
			EntityAbilities def = target.GetComponent<CharacterMediatorComponent>().abilities;
			float damage = Math.Max(1f, (float)(atk.atkPW - def.defPW));
			health.CurHealth = Math.Max(0f, health.CurHealth - damage);
			if (attacker.HasComponent<ArenaAIComponent>()) Service.Get<PvpDamageManager>().AddDamage(attacker, target, damage);
			target.GetComponent<HUDMediatorComponent>().ChangeHp(new ChangeHpParameter { healthChangeAmount = -damage, element = ElementType.None, curHp = health.CurHealth, maxHp = health.MaxHealth });
			if (On_EntityBeDealDamage != null) On_EntityBeDealDamage(target.Id, damage);
			if (health.CurHealth <= 0f)
			{
				target.GetComponent<CharacterMediatorComponent>().SetDieAnim();
				target.GetComponent<HUDMediatorComponent>().SetActive(false);
			}
		}
	}
}
