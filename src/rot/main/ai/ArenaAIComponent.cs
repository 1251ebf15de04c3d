// An arena hero's AI: who it is, its side ("a" or "e"), its place in the team, and how far its attack and skill reach.
using Artemis;
using Artemis.Interface;

namespace rot.main.ai
{
	public class ArenaAIComponent : IComponent
	{
		public Entity self;
		public string group;
		public int index;
		public float atkRange;
		public float skillRange;

		public ArenaAIComponent(Entity self, double atkRange, string group, int index)
		{
			this.self = self;
			this.atkRange = (float)atkRange;
			this.group = group;
			this.index = index;
		}
	}
}
