// Scenario difficulty, easiest first.
public enum Mapdifficult
{
    NORMAL,
    HARD,
    HELL
}
