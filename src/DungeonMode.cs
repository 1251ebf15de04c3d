/// <summary>
/// Modes a dungeon can run in, numbered from zero in the listed order.
/// </summary>
public enum DungeonMode
{
	NORMAL,
	ELITE,
	TOWER,
	TUTORIAL,
	GUARDIAN_CHALLENGE,
	MARKSMAN_CHALLENGE,
	BEAUTY_CHALLENGE,
	DEENSE,
	GUILD
}
