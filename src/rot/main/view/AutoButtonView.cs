// The battle's auto-attack toggle; ButtonControllerView handles its click; its on mark follows the switch.
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class AutoButtonView : View
	{
		public GameObject on;

		public void OnActivateAuto(bool value)
		{
			NGUITools.SetActive(on, value);
		}
	}
}
