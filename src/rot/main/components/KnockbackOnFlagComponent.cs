// How hard a hero is knocked back, and after losing what share of its health (0.3 for 30 %) it is, for how long.
using Artemis.Interface;

namespace rot.main.components
{
	public class KnockbackOnFlagComponent : IComponent
	{
		public int knockbackLevel;
		public float hpLossThreshold;
		public float knockbackTime;

		public KnockbackOnFlagComponent(double knockbackLevel, float hpLossThreshold, float knockbackTime)
		{
			this.knockbackLevel = (int)knockbackLevel;
			this.hpLossThreshold = hpLossThreshold;
			this.knockbackTime = knockbackTime;
		}
	}
}
