/// <summary>
/// The five hero classes, from Attack at 0 to Support at 4.
/// </summary>
public enum HeroClassType
{
    Attack,
    Defend,
    Universal,
    Mage,
    Support
}
