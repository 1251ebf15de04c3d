// Sets the player's exp to the total the server reported; a level gained on the way is recorded for the level-up popup and announced.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class UserSetExpCmd : Command
{
	[Inject]
	public int exp { get; set; }

	[Inject]
	public UserLevelUpSignal userLevelUpSignal { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		int levelBefore = userData.GetLevel();
		userData.exp = exp;
		int levelAfter = userData.GetLevel();
		if (levelAfter > levelBefore)
		{
			UserLevelUpData levelUpData = Service.Get<UserLevelUpData>();
			levelUpData.lvBefore = levelBefore;
			levelUpData.lvAfter = levelAfter;
			userLevelUpSignal.Dispatch(levelAfter);
		}
	}
}
