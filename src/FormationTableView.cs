/*
 * Fills the formation button table from config by pairing buttons with formations by index.
 * Buttons beyond the formation count are hidden, and formations beyond the button count get no
 * button.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

public class FormationTableView : View
{
	public UITable table;

	private void Awake ()
	{
	}

	private void OnEnable ()
	{
	}

	public void InitFormationBtn ()
	{
		FormationSelectionButtonView[] componentsInChildren = table.GetComponentsInChildren<FormationSelectionButtonView> (true);
		List<FormationInfo> listFormation = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ().GetListFormation ();
		for (int i = 0; i < componentsInChildren.Length; i++) {
			if (i < listFormation.Count) {
				componentsInChildren [i].Show (listFormation [i]);
			}
			else {
				componentsInChildren [i].Hide ();
			}
		}
	}
}
