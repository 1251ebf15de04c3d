using drataTo.Utils.Core;

// The player's last level-up: the levels and the gems and dungeon keys it gives.
public class UserLevelUpData
{
    public int lvBefore;
    public int lvAfter;
    public int gemReward;
    public int keyReward;

    public UserLevelUpData()
    {
        Service.Set(this);
    }

    /// <summary>Adds the rewards to the player's gems and dungeon keys.</summary>
    public void ClaimReward()
    {
        UserData user = Service.Get<UserData>();
        user.gem += gemReward;
        user.NotifyObservers((int)UpdateType.GEM);
        user.AddKeys(UserData.KeyCode.Dungeon, keyReward);
    }
}
