/// <summary>
/// The two keys a hero list can be sorted by: grade or level.
/// </summary>
public enum HeroSortTabType
{
    GRADE,
    LEVEL
}
