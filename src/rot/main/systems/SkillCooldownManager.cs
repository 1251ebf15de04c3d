// The skill cooldown, in seconds, of each hero of each team ("a", "e") by its place in the team, and how long each has still to wait.
using System.Collections.Generic;

namespace rot.main.systems
{
	public class SkillCooldownManager
	{
		readonly Dictionary<string, List<float>> cooldowns = new Dictionary<string, List<float>>();
		readonly Dictionary<string, float[]> remaining = new Dictionary<string, float[]>();

		// The team's skills are ready from the start.
		public void SetCooldowns(string group, List<float> seconds)
		{
			cooldowns[group] = seconds;
			remaining[group] = new float[seconds.Count];
		}

		public bool IsReady(string group, int index)
		{
			return remaining.ContainsKey(group) && index < remaining[group].Length && remaining[group][index] <= 0f;
		}

		// The hero cast its skill: it waits its whole cooldown again.
		public void Restart(string group, int index)
		{
			remaining[group][index] = cooldowns[group][index];
		}

		public void CountDown(float seconds)
		{
			foreach (float[] left in remaining.Values)
				for (int i = 0; i < left.Length; i++) left[i] -= seconds;
		}

		// A debug switch: every skill is ready at once.
		public void DisableCd()
		{
			foreach (List<float> list in cooldowns.Values)
				for (int i = 0; i < list.Count; i++) list[i] = 0f;
			foreach (float[] left in remaining.Values)
				for (int i = 0; i < left.Length; i++) left[i] = 0f;
		}
	}
}
