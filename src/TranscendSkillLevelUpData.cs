// What ClientOnTranscendHeroSignal carries: which hero's transcendence raised which of its skills.
// No handler of that signal is in this code base, so nothing reads it yet.
public class TranscendSkillLevelUpData
{
    public int heroCollectId;
    public TranscendSkillLevelUpType type;
}
