/// <summary>
/// Guild building kinds, spaced 1000 apart from GUILD_HALL at 1000 to SCENARIO_GUILD at 5000.
/// </summary>
public enum GuildBuildingType
{
    GUILD_HALL = 1000,
    GUILD_SHOP = 2000,
    INN = 3000,
    CHECK_IN = 4000,
    SCENARIO_GUILD = 5000
}
