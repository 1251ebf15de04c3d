// Opens the team formation for a fight against the picked opponent, or to edit the team; its view stored the arena parameter before dispatching.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;

public class ShowArenaFormationPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ArenaOpponentView opponentView { get; set; }

	public override void Execute()
	{
		GameStaticData gameStaticData = Service.Get<GameStaticData>();
		ShowArenaFormationParameter parameter = gameStaticData.showArenaFormationParameter;
		Purpose team = parameter.team;
		// The back button is given a delegate so Confirm closes the popup; for a battle, Fight picks
		// the opponent on its row, whose mediator starts the battle; a team edit shows no Fight.
		gameStaticData.showTeamFormationParameter = new ShowTeamFormationParameter(
			team,
			TeamFormationType.ARENA,
			new DefaultGetCollectDataRule(),
			true,
			new ButtonDelegate(LocalizationText.ATTACK_TEAM, new EventDelegate()),
			new ButtonDelegate(LocalizationText.FIGHT, parameter.isBattle ? new EventDelegate(() => opponentView.slectOpponent.Dispatch(parameter.opponentId)) : null)
		);
		gameStaticData.heroInfoTeamID = team;
		ArenaFormationPopup popup = GetInstance<ArenaFormationPopup>();
		popup.Show();
		popup.ShowCanOrCantFight(parameter.isBattle);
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
