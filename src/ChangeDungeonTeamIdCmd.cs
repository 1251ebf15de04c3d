/*
 * Makes the injected Purpose the dungeon team: it resets the current view state to NONE, has
 * UserTeam change the dungeon team ID, then dispatches the injected team-select signal with the
 * same value.
 */
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;

public class ChangeDungeonTeamIdCmd : strange.extensions.command.impl.Command
{
    [Inject]public Purpose teamId{get;set;}
	[Inject]public DelaySendSelectTeamManager delaySendSelectTeam {get;set;}
	[Inject]public SendTeamSelectSignal sendTeamSelectSignal {get;set;}

    public override void Execute()
    {
        UserTeam userTeam = Service.Get<UserTeam>();
        Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
        userTeam.ChangeDungeonTeamID(teamId);
		sendTeamSelectSignal.Dispatch(teamId);
    }
}
