// Goes to the sign-in scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadSignInSceneCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch("SigninScreen");
	}
}
