// Sets the player's gems to the total the server reported and tells the gem observers.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class UserSyncGemCmd : Command
{
	[Inject]
	public UserSyncGemParameter parameter { get; set; }

	public override void Execute()
	{
		UserData userData = Service.Get<UserData>();
		userData.gem = parameter.total;
		userData.NotifyObservers((int)UpdateType.GEM);
	}
}
