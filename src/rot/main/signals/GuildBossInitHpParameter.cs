// Parameter of SetupGuildBossInitHpSignal: the boss HP at the start of the battle and its maximum.

namespace rot.main.signals
{
	public class GuildBossInitHpParameter
	{
		public float curHp;
		public float maxHp;
	}
}
