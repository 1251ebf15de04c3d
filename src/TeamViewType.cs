/// <summary>
/// Four team view kinds, numbered implicitly from SCENARIO as 0 through GUILD_BOSS as 3.
/// </summary>
public enum TeamViewType
{
	SCENARIO,
	DAILY_BOSS,
	DEFENSE_MODE,
	GUILD_BOSS
}
