// Parameter of ClientOnTranscendHeroSignal; its listeners, absent from this code base, would read it, and nothing here builds one.

namespace rot.main.signals
{
	public class TranscendSkillLevelUpData
	{
	}
}
