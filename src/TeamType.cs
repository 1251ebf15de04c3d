/// <summary>
/// Two team kinds, with DUNGEON as 0 and ARENA as 1.
/// </summary>
public enum TeamType
{
	DUNGEON,
	ARENA
}
