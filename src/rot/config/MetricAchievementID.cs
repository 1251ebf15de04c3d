/*
 * The members take the implicit values 0 to 23 in order, so reordering them renumbers the ids the
 * config keys by.
 */
namespace rot.config
{
    // Achievement metric ids; the config keys metrics by these numbers.
    public enum MetricAchievementID
    {
        ScenarioWin,
        ScenarioClear,
        MonsterHuntingWin,
        CompleteUltimateDaily,
        CompleteUltimateWeekly,
        CompleteUltimateMonthly,
        /// <summary>
        /// From here, three blocks of six (Normal 6 to 11, Hard 12 to 17, Hell 18 to 23) list the
        /// maps in the same order, so HardWindyCaveAllStar is 12 + 2 = 14.
        /// </summary>
        NormalSilentForestAllStar,
        NormalQuietSwampAllStar,
        NormalWindyCaveAllStar,
        NormalLightRuinsAllStar,
        NormalDarkRuinsAllStar,
        NormalBlazingCaveAllStar,
        HardSilentForestAllStar,
        HardQuietSwampAllStar,
        HardWindyCaveAllStar,
        HardLightRuinsAllStar,
        HardDarkRuinsAllStar,
        HardBlazingCaveAllStar,
        HellSilentForestAllStar,
        HellQuietSwampAllStar,
        HellWindyCaveAllStar,
        HellLightRuinsAllStar,
        HellDarkRuinsAllStar,
        HellBlazingCaveAllStar
    }
}
