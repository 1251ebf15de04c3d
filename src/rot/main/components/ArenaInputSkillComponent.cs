// Which battle button fires this arena hero's skill, and whether it was pressed.
using Artemis.Interface;
using rot.utils;

namespace rot.main.components
{
	public class ArenaInputSkillComponent : IComponent
	{
		public ActionType actionType;
		// Set when its button is pressed; the skill casting takes it.
		public bool castRequested;

		public ArenaInputSkillComponent(ActionType actionType)
		{
			this.actionType = actionType;
		}
	}
}
