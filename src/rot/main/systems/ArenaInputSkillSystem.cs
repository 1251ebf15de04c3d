// Takes the battle buttons in the arena: a skill button asks the ally hero bound to it to cast; the auto toggles switch as elsewhere.
using Artemis;
using rot.main.components;
using rot.utils;

namespace rot.main.systems
{
	public class ArenaInputSkillSystem : ManualInputSystem
	{
		UniversalInputSystem inputSystem;

		public ArenaInputSkillSystem(UniversalInputSystem inputSystem)
		{
			this.inputSystem = inputSystem;
		}

		public override void Callback(ActionType action, params object[] cookie)
		{
			base.Callback(action, cookie);
			foreach (Entity e in EntityWorld.GroupManager.GetEntities("a"))
			{
				ArenaInputSkillComponent input = e.GetComponent<ArenaInputSkillComponent>();
				if (input != null && input.actionType == action) input.castRequested = true;
			}
		}
	}
}
