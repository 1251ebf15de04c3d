// A battle skill button: its team slot (0 is the leader's skill) and, in PvP, the entity whose skill it fires.
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class SkillButtonView : View
	{
		public int slot;
		public int entityID = -1;

		public void SetEntityID(int id)
		{
			entityID = id;
		}
	}
}
