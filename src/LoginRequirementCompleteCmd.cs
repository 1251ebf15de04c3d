// Marks the login as complete and tells the sign-in screens, which go on into the game.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class LoginRequirementCompleteCmd : Command
{
	[Inject]
	public LoginCompletedSignal loginCompletedSignal { get; set; }

	public override void Execute()
	{
		Service.Get<GameStaticData>().hasLoginCompleted = true;
		loginCompletedSignal.Dispatch();
	}
}
