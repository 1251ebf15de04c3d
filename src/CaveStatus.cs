/// <summary>
/// Marks a cave as still ongoing (0) or complete (1).
/// </summary>
public enum CaveStatus
{
	ONGOING = 0,
	COMPLETE = 1
}
