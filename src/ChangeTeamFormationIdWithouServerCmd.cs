/*
 * Changes the formation of the team for the injected purpose in local user team data. It sends no
 * request, then dispatches the success signal so listeners can refresh.
 */
using rot.main.telvodexager;
using rot.main.signals;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeTeamFormationIdWithouServerCmd : Command
{
    #region Inject
    [Inject]
    public Purpose purpose { get; set; }
    [Inject]
    public int formationId { get; set; }
    [Inject]
    public OnChangeTeamFormationIdSuccess onChangeTeamFormationIdSuccess { get; set; }
    #endregion

    #region Override Methods
    public override void Execute()
    {
        Service.Get<UserTeam>().ChangeTeamFormation(purpose, formationId);
        onChangeTeamFormationIdSuccess.Dispatch();
    }
    #endregion
}
