// Ends a scene or battle load: the loading screen fills its bar and closes.
using rot.main.signals;
using strange.extensions.command.impl;

public class UpdateLoadingProgressCompletedCmd : Command
{
	[Inject]
	public LoadLevelCompletedSignal loadLevelCompletedSignal { get; set; }

	public override void Execute()
	{
		loadLevelCompletedSignal.Dispatch();
	}
}
