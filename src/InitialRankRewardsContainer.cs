/*
 * Lists the initial champion-rank rewards. Awake creates MAX row prefabs under the table and hides
 * them. Each time the object is enabled, UpdateData fills the rows from the second arena config in
 * list order.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.telvoDexager;
using UnityEngine;

public class InitialRankRewardsContainer : MonoBehaviour
{
	private const int MAX = 50;

	public UITable table;

	private InitialRankRewardsRowView[] rowViews = new InitialRankRewardsRowView[MAX];

	private void Awake ()
	{
		GameObject original = Resources.Load<GameObject> ("GUIPrefabs/Arena/InitialRankRewardsRow");
		// Rows are created once here, and later updates only show or hide them.
		for (int i = 0; i < MAX; i++) {
			GameObject gameObject = NGUITools.AddChild (table.gameObject, original);
		}
		rowViews = table.GetComponentsInChildren<InitialRankRewardsRowView> (true);
		for (int j = 0; j < rowViews.Length; j++) {
			rowViews [j].Hide ();
		}
	}

	private void OnEnable ()
	{
		UpdateData ();
	}

	private void UpdateData ()
	{
		List<SecondArenaRewardInitialUserData> list = Service.Get<ConfigManager> ().GetSecondArenaConfig ().GetNewRankRewardsData2 ();
		for (int i = 0; i < rowViews.Length; i++) {
			// Entries beyond the row count are not shown, and spare rows are hidden.
			if (i < list.Count) {
				rowViews [i].Show (list [i]);
			}
			else {
				rowViews [i].Hide ();
			}
		}
	}
}
