// The battle's interface panel: shown when it registers and hidden when the battle is left; it keeps the bosses it targets and hides its HP bars at the victory.
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class InterfaceView : View
	{
		public GameObject[] hpBars;
		public readonly List<int> targetIDs = new List<int>();

		public void Init()
		{
			NGUITools.SetActive(gameObject, true);
			targetIDs.Clear();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void AddTargetID(int id)
		{
			targetIDs.Add(id);
		}

		public void HideHpBars()
		{
			for (int i = 0; i < hpBars.Length; i++)
			{
				NGUITools.SetActive(hpBars[i], false);
			}
		}
	}
}
