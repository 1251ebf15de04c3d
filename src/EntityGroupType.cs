/// <summary>
/// Splits entities into two sides, ALLIANCE at 0 and ENEMY at 1.
/// </summary>
public enum EntityGroupType
{
	ALLIANCE,
	ENEMY
}
