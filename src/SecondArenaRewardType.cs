/// <summary>
/// Second arena reward kinds: seasonal or initial.
/// </summary>
public enum SecondArenaRewardType
{
    SEASONAL, INITIAL
}
