// Base of the battle set-up steps that give each team's heroes their skill cooldowns.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.systems;
using strange.extensions.command.impl;

namespace rot.command
{
	public abstract class InitCooldownCmd : Command
	{
		// Each hero's active skill cooldown, kept under the team's group ("a", "e") in the battle's cooldown manager (InitCooldownManagerCmd sets it).
		protected void InitCooldown(string group, List<HeroData> heroes)
		{
			SkillCooldownManager manager = Service.Get<SkillCooldownManager>();
			List<float> seconds = new List<float>();
			foreach (HeroData hero in heroes) seconds.Add(hero.HeroAdvanceStats.activeSkill.cooldown);
			manager.SetCooldowns(group, seconds);
		}
	}
}
