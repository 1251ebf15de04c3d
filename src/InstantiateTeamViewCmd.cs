/*
 * Loads the Team popup prefab through RotAssetLoader, adds it under the parameter's parent and
 * initialises its TeamView with the whole parameter.
 */
using strange.extensions.command.impl;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.sort;

public class InstantiateTeamViewCmd : Command {

	[Inject]
	public InstantiateTeamViewParameter parameter { get; set; }

	public override void Execute() {
		GameObject go = Service.Get<RotAssetLoader>().Load<GameObject>("GUIPrefabs/Popup/Team");
		
		GameObject team = null;

		team = NGUITools.AddChild(parameter.parent, go);
		TeamView teamView = team.GetComponent<TeamView>();
		teamView.Init(parameter);
	}
}
