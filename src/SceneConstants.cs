/// <summary>
/// Scene names held as string constants. The values differ from the constant names; TEAM_FORMATION,
/// for example, is "TeamEditor".
/// </summary>
public static class SceneConstants
{
    public const string TEAM_FORMATION = "TeamEditor";
    public const string WORLD_MAP = "WorldMap";
    public const string BATTLE = "BattleArena";
}
