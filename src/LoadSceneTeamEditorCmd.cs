// Goes to the team editor scene through the loading screen.
using rot.main.signals;
using strange.extensions.command.impl;

public class LoadSceneTeamEditorCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch(SceneConstants.TEAM_FORMATION);
	}
}
