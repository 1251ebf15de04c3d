// Puts the resource bar into a popup, showing the given resources, title and back button.
using rot.main.view;
using strange.extensions.command.impl;
using UnityEngine;

public class InstantiateUserResourcesPanelCmd : Command
{
	[Inject]
	public InstantiateUserResourcesPanelParameter parameter { get; set; }

	public override void Execute()
	{
		GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/UserResourcesView");
		UserResourcesView view = NGUITools.AddChild(parameter.parent, prefab).GetComponent<UserResourcesView>();
		view.Show(parameter.leftCornerType, parameter.tittle, parameter.resources, parameter.back);
	}
}
