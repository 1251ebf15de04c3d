// The battle's auto-skill toggle; ButtonControllerView handles its click.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class AutoSkillButtonView : View
	{
		// While auto-skill is on, skills fire by themselves and a tap on a skill button does nothing.
		public bool IsLockAutoSkill()
		{
			return Service.Get<GameStaticData>().IsAutoSkill;
		}
	}
}
