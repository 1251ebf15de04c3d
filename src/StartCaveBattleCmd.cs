// Keeps the cave battle's teams where the battle reads them, then opens its scene through the loading screen (the arena's own entry is not the cave's).
using drataTo.Utils.Core;
using rot.main.parameter;
using rot.main.signals;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class StartCaveBattleCmd : Command
{
    [Inject]
    public StartPvPParameter parameter { get; set; }

    [Inject]
    public OpenLoadingScreenSignal openLoadingScreenSignal { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().startPvPParameter = parameter;
        openLoadingScreenSignal.Dispatch(parameter.sceneName);
    }
}
