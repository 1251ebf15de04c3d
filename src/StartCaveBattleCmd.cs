// Keeps the cave battle's teams where the battle reads them, then opens its scene, as the arena start does.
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
    public FinishSaveStartPvpDataSignal finishSaveStartPvpDataSignal { get; set; }

    public override void Execute()
    {
        Service.Get<GameStaticData>().startPvPParameter = parameter;
        finishSaveStartPvpDataSignal.Dispatch(parameter.sceneName);
    }
}
