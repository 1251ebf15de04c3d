// A friend's hero the player can take into a scenario; after use it rests until cooldownEndTime
// (UTC seconds).
public class SwitchMate : WrapContentData
{
    public string mateId;
    public string mateName;
    public int configHeroId;
    public int heroLevel;
    public int heroUpgradeLevel;
    public long cooldownEndTime;

    /// <summary>Seconds left of the rest (0 when usable).</summary>
    public long GetCoolDown()
    {
        long left = cooldownEndTime - RotTime.GetCurrentTimeInSeconds();
        return left > 0 ? left : 0;
    }

    public bool usable()
    {
        return GetCoolDown() == 0;
    }
}
