/*
 * Opens the arena formation popup for the team in showArenaFormationParameter. It first stores a
 * new ShowTeamFormationParameter and heroInfoTeamID for that team in GameStaticData. It then gets
 * and shows the popup and requests the running season's leaderboard. The popup reference kept in a
 * field is the one the edit button's callback later hides.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;
using rot.main.telvodexager;

public class ShowCurrentArenaFormationPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// Assigned in Execute before the popup is shown, which lets BackToSecondArenaPopup hide the
    /// same instance when the edit button is pressed.
    /// </summary>
    ArenaFormationPopup arenaFormationPopup;
    [Inject]
    public SendStartSecondArenaBattleSignal sendStartSecondArenaBattleSignal { get; set; }
    [Inject]
    public SendCheckOutSecondArenaLeaderBoardSignal sendCheckOutSecondArenaLeaderBoardSignal { get; set; }
    [Inject]
    public SendPvpStartSignal sendPvpStartSignal { get; set; }
    public override void Execute()
    {
        var sharedParameter = Service.Get<GameStaticData>().showArenaFormationParameter;

        ButtonDelegate btnStart = new ButtonDelegate(LocalizationText.FIGHT, null);
        // The edit button hides this popup and dispatches the signal that shows the second arena
        // popup; the Fight button is given no callback here.
        ButtonDelegate btnEdit = new ButtonDelegate(
            LocalizationText.ATTACK_TEAM,
            new EventDelegate(delegate() {
                this.BackToSecondArenaPopup();
            })
        );

        DLog.Log("current: " + sharedParameter.team);

        // Stored before GetInstance and Show run, so the formation parameter and heroInfoTeamID
        // already name this team when the popup appears.
        Service.Get<GameStaticData>().showTeamFormationParameter = new ShowTeamFormationParameter(
            sharedParameter.team,
            TeamFormationType.ARENA,
            new DefaultGetCollectDataRule(),
            true,
            btnEdit,
            btnStart
        );

        Service.Get<GameStaticData>().heroInfoTeamID = sharedParameter.team;

        arenaFormationPopup = GetInstance<ArenaFormationPopup>();

        arenaFormationPopup.Show();
        // The popup is shared with the first arena's team edit, which hides Fight.
        arenaFormationPopup.ShowCanOrCantFight(true);

        ConstantConfig config = Service.Get<ConfigManager>().GetConstantConfig();
        float currentKeys = Service.Get<UserData>().userDataSource.secondArenaKeys;

        // The running season's leaderboard is asked for, so the standings are fresh around the fight.
        sendCheckOutSecondArenaLeaderBoardSignal.Dispatch(new SeasonId { id = Service.Get<UserData>().userSecondArenaData.currentSeason.id });
    }

    void BackToSecondArenaPopup()
    {
        arenaFormationPopup.Hide();
        Service.Get<rot.main.telvodexager.SignalManager>().showSecondArenaPopupSignal.Dispatch();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/ArenaFormationPopup";
    }

    protected override string GetInjectName()
    {
        return "ArenaFormaionPopup";
    }

}
