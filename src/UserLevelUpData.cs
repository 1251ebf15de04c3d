// The player's last level-up: the levels before and after and its gem and key rewards.
using drataTo.Utils.Core;
using rot.main.telvodexager;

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

	// Gives the player the gems (through the gem sync, so the resource bar shows them) and the dungeon keys.
	public void ClaimReward()
	{
		UserData user = Service.Get<UserData>();
		Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(gemReward, user.gem + gemReward, Reasons.LEVEL_UP_REWARD));
		user.AddKeys(UserData.KeyCode.Dungeon, keyReward);
	}
}
