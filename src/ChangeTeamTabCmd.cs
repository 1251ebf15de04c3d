/*
 * Records the chosen team tab in GameStaticData.heroInfoTeamID and dispatches the tab-change
 * signal with it before any dungeon team change.
 */
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.config;

public class ChangeTeamTabCmd : strange.extensions.command.impl.Command
{
    [Inject] public Purpose purpose { get; set; }
	[Inject] public OnChangeTeamTabSignal onChangeTeamTabSignal { get; set; }

    public override void Execute()
    {
        GameStaticData gameStaticData = Service.Get<GameStaticData>();
        gameStaticData.heroInfoTeamID = purpose;
        onChangeTeamTabSignal.Dispatch(purpose);
        // Only a purpose that Utils.IsScenarioTeam accepts also becomes the dungeon team via
        // ChangeDungeonTeamIdSignal; other tabs leave the dungeon team as it was.
        if (Utils.IsScenarioTeam(purpose))
            Service.Get<SignalManager>().ChangeDungeonTeamIdSignal.Dispatch(purpose);
	}
}
