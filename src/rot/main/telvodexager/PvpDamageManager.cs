// What an arena battle left of each hero and what each did in it, counted as the battle deals its damage and casts its skills; one is made for each battle.
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;

namespace rot.main.telvodexager
{
	public class PvpDamageManager
	{
		// By side ("a" is the player's, "e" the opponent's), place in the team and hero: the damage dealt, the skills cast, and the share of its health left after the last hit taken.
		readonly Dictionary<string, float> damage = new Dictionary<string, float>();
		readonly Dictionary<string, int> skills = new Dictionary<string, int>();
		readonly Dictionary<string, float> hpLeft = new Dictionary<string, float>();
		// The damage each side dealt.
		readonly Dictionary<string, float> sideDamage = new Dictionary<string, float>();

		public void AddDamage(Entity attacker, Entity target, float amount)
		{
			damage[Key(attacker)] = Get(damage, Key(attacker)) + amount;
			string side = attacker.GetComponent<ArenaAIComponent>().group;
			sideDamage[side] = Get(sideDamage, side) + amount;
			HealthComponent health = target.GetComponent<HealthComponent>();
			hpLeft[Key(target)] = health.CurHealth / health.MaxHealth;
		}

		public void AddSkill(Entity caster)
		{
			skills[Key(caster)] = Get(skills, Key(caster)) + 1;
		}

		// The share of its health the hero at this place of its team has left; one that no hit reached has it all.
		public float GetHpPercent(int heroID, int index, bool isSelf)
		{
			float hp;
			return hpLeft.TryGetValue(Key(isSelf ? "a" : "e", index, heroID), out hp) ? hp : 1f;
		}

		// The hero's share of the damage its side dealt.
		public float GetDamagePercent(int heroID, int index, bool isSelf)
		{
			float total = Get(sideDamage, isSelf ? "a" : "e");
			return total > 0f ? Get(damage, Key(isSelf ? "a" : "e", index, heroID)) / total : 0f;
		}

		public int GetSkillCount(int heroID, int index, bool isSelf)
		{
			return Get(skills, Key(isSelf ? "a" : "e", index, heroID));
		}

		// Seconds of game time the battle has run.
		public float GetDuration()
		{
			return Service.Get<GameModeData>().RuleSystem.GetDuration();
		}

		static string Key(Entity hero)
		{
			ArenaAIComponent ai = hero.GetComponent<ArenaAIComponent>();
			return Key(ai.group, ai.index, hero.GetComponent<CharacterMediatorComponent>().heroData.heroID);
		}

		static string Key(string side, int index, int heroID)
		{
			return side + index + ":" + heroID;
		}

		static T Get<T>(Dictionary<string, T> counts, string key)
		{
			T value;
			counts.TryGetValue(key, out value);
			return value;
		}
	}
}
