// A monster's AI: who it is, how far it hits, what kind of mob it is, and word of each move it makes (with the time it took).
using System;
using Artemis;
using Artemis.Interface;

namespace rot.main.ai
{
	public class NewMonsterAIComponent : IComponent
	{
		public const int MINI_BOSS = 1;

		public Entity self;
		public float atkRange;
		public int mobType;

		public event Action<float> On_Move;

		public NewMonsterAIComponent(Entity self, double atkRange)
		{
			this.self = self;
			this.atkRange = (float)atkRange;
		}
	}
}
