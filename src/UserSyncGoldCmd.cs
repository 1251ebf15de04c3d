// Sets the player's gold to the total the server reported and tells the gold observers.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class UserSyncGoldCmd : Command
{
	[Inject]
	public UserSyncGoldParameter parameter { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		userData.gold = parameter.total;
		userData.NotifyObservers((int)UpdateType.GOLD);
	}
}
