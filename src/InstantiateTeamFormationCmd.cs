/*
 * Adds the TeamFormation popup under the injected panel's GameObject, gives its view the sorting
 * source and anchors its widget to the panel.
 */
using strange.extensions.command.impl;
using UnityEngine;
using rot.main.view;
using rot.main.sort;

public class InstantiateTeamFormationCmd : Command
{		
	[Inject]
	public UIPanel panel { get; set; }
	
	[Inject]
	public SortingSource source { get; set; }
	
	public override void Execute ()
	{
		string address = "GUIPrefabs/Popup/TeamFormation";
		GameObject po = UnityEngine.Resources.Load<GameObject>(address);
		
		GameObject go = NGUITools.AddChild(panel.gameObject, po);
		TeamFormationView view = go.GetComponent<TeamFormationView>();
		view.SetSource(source);
		
		UIWidget widget = go.GetComponent<UIWidget>();
		// Zero offsets on all four sides make the widget follow the panel's edges exactly.
		widget.SetAnchor(panel.gameObject, 0, 0, 0, 0);		
	}
}
