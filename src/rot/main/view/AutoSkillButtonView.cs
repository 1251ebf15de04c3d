// The battle's auto-skill toggle; ButtonControllerView handles its click; its on mark follows the switch.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{
	public class AutoSkillButtonView : View
	{
		public GameObject on;

		public void OnActivateAutoSkill(bool value)
		{
			NGUITools.SetActive(on, value);
		}

		// While auto-skill is on, skills fire by themselves and a tap on a skill button does nothing.
		public bool IsLockAutoSkill()
		{
			return Service.Get<GameStaticData>().IsAutoSkill;
		}
	}
}
