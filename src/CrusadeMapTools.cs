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
		Service.Get<SignalManager>().onFinishChangeSceneSignal.AddListener(ShowOnCrusadeMap);
	}

	// The team pick shows on the crusade map once that level has loaded.
	static void ShowOnCrusadeMap(SceneType scene)
	{
		if (scene != SceneType.CRUSADE_MAP) return;
		Service.Get<SignalManager>().onFinishChangeSceneSignal.RemoveListener(ShowOnCrusadeMap);
		Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.Dispatch(Service.Get<GameStaticData>().showTeamFormationParameter);
	}

	// Confirming the team asks the server to start the node's battle.
	public static EventDelegate GetConfirmDelegate(int nodeId)
	{
		return new EventDelegate(() =>
		{
			currentNode = nodeId;
			Service.Get<SignalManager>().sendStartCrusadeSignal.Dispatch(nodeId);
		});
	}
}
