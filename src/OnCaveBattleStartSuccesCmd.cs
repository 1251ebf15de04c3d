// Once the server has started the cave battle, goes to the battle scene the start parameter names, through the loading screen.
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class OnCaveBattleStartSuccesCmd : Command
{
	[Inject]
	public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

	public override void Execute()
	{
		openLoadingScreenSignal.Dispatch(Service.Get<GameStaticData>().startPvPParameter.sceneName);
	}
}
