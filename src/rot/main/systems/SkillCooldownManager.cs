// The skill cooldown, in seconds, of each hero of each team ("a", "e") by its place in the team.
using System.Collections.Generic;

namespace rot.main.systems
{
	public class SkillCooldownManager
	{
		readonly Dictionary<string, List<float>> cooldowns = new Dictionary<string, List<float>>();

		public void SetCooldowns(string group, List<float> seconds)
		{
			cooldowns[group] = seconds;
		}

		// A debug switch: every skill is ready at once.
		public void DisableCd()
		{
			foreach (List<float> list in cooldowns.Values)
				for (int i = 0; i < list.Count; i++) list[i] = 0f;
		}
	}
}
