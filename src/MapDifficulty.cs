/// <summary>
/// Difficulty tiers starting at 1: NORMAL is 1, HARD 2 and HELL 3. No member has the value 0.
/// </summary>
public enum MapDifficulty
{
    NORMAL = 1,
    HARD,
    HELL
}
