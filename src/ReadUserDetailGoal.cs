/// <summary>
/// Why user details are read: for nothing, to show arena info, or for a visit.
/// </summary>
public enum ReadUserDetailGoal
{
    NONE,
    SHOW_INFO_ARENA,
    VISIT
}
