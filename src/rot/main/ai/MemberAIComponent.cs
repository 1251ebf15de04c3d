// A summoned team member's AI: who it is, how far it hits, how long it stays and which team slot it fills.
using Artemis;
using Artemis.Interface;

namespace rot.main.ai
{
	public class MemberAIComponent : IComponent
	{
		public Entity self;
		public float atkRange;
		public float summonTime;
		public int teamSlot;

		public MemberAIComponent(Entity self, double atkRange, double summonTime, int teamSlot)
		{
			this.self = self;
			this.atkRange = (float)atkRange;
			this.summonTime = (float)summonTime;
			this.teamSlot = teamSlot;
		}
	}
}
