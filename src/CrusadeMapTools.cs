// The crusade island: the node the player is about to fight at, the crusade team's formation shown
// for it, and the start of its battle.
using drataTo.Utils.Core;
using rot.main.telvodexager;

public static class CrusadeMapTools
{
	public const string CRUSADE_BATTLE_SCENE = "CrusadeBattle";

	public static int currentNode;

	public static void LoadCrusadeTeamToFight(int nodeId)
	{
		currentNode = nodeId;
		ShowTeamFormationParameter parameter = new ShowTeamFormationParameter(Purpose.CRUSADE, TeamFormationType.CRUSADE, null, true, null, null);
		Service.Get<GameStaticData>().showTeamFormationParameter = parameter;
		Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(parameter);
	}

	// Confirming the team fights the node's battle.
	public static EventDelegate GetConfirmDelegate(int nodeId)
	{
		return new EventDelegate(() =>
		{
			currentNode = nodeId;
			Service.Get<SignalManager>().goToNodeSignal.Dispatch(CRUSADE_BATTLE_SCENE);
		});
	}
}
