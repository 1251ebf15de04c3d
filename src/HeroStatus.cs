/// <summary>
/// Hero ranks with fixed values: General 0, Hero 1, Legend 2.
/// </summary>
public enum HeroStatus
{
    General = 0,
    Hero = 1,
    Legend = 2
}
