/// <summary>
/// Four formation kinds, numbered implicitly from ARENA as 0 through CRUSADE as 3.
/// </summary>
public enum TeamFormationType
{
	ARENA,
	MINING_DEFENSE,
	MINING_ATTACK,
	CRUSADE		
}
