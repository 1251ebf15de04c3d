/*
 * Reopens the cave team formation popup with whatever parameter
 * GameStaticData.showTeamFormationParameter last held; ShowCurrentArenaFormationPopupCmd also
 * writes that field.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ReShowCaveTeamFormationPopupCmd : Command
{
    public ReShowCaveTeamFormationPopupCmd()
    {
    }

    public override void Execute()
    {
        var sharedParameter = Service.Get<GameStaticData>().showTeamFormationParameter;
        Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(sharedParameter);
    }
}
