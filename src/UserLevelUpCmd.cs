// Opens the level-up popup once the player has gained a level.
using strange.extensions.command.impl;
using rot.main.signals;

public class UserLevelUpCmd : Command
{
	[Inject]
	public ShowUserLevelUpPopupSignal showUserLevelUpPopupSignal { get; set; }

	public override void Execute()
	{
		showUserLevelUpPopupSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
	}
}
