/// <summary>
/// Tells a plain gold cave (0) from a gold plunder one (1).
/// </summary>
public enum CaveType
{
	GOLD = 0,
	GOLD_PLUNDER = 1
}
