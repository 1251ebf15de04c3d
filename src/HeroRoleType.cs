/// <summary>
/// Hero affinities: five elements plus Neutral, which is last at 5.
/// </summary>
public enum HeroRoleType
{
    Fire,
    Nature,
    Water,
    Light,
    Dark,
    Neutral
}
