namespace Assets.Scripts.net.model.userdata
{
    // Titles the ranking boards give; NONE is no title.
    public enum RankingTitleType
    {
        NONE,
        LEVEL,
        POWER,
        ARENA,
        FORTUNE
    }
}
