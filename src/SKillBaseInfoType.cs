/// <summary>
/// Skill categories, with INVALID last at 4 rather than at 0.
/// </summary>
public enum SKillBaseInfoType
{
    ACTIVE,
    SUPPORT,
    PASSIVE,
    PRIMARY,
    INVALID
}
