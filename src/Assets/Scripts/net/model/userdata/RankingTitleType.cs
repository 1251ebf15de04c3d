namespace Assets.Scripts.net.model.userdata
{
    // Every title the ranking boards give, one for each of the top three of each board; the value
    // is the title's index (its bit in the player's available titles). NONE is no title.
    public enum RankingTitleType
    {
        NONE,
        LEVEL_1, LEVEL_2, LEVEL_3,
        POWER_1, POWER_2, POWER_3,
        ARENA_1, ARENA_2, ARENA_3,
        FORTUNE_1, FORTUNE_2, FORTUNE_3,
        ONLINE_1, ONLINE_2, ONLINE_3
    }
}
