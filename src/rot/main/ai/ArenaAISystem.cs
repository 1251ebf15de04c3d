// The arena heroes' AI; the battle disables it while the scene is set up and enables it when the fight starts. How the heroes fight is not in this code base.
using System;
using Artemis.System;
using rot.main.systems;

namespace rot.main.ai
{
	public class ArenaAISystem : EntitySystem
	{
		UniversalInputSystem inputSystem;

		// Runs over the entities that carry the given AI component.
		public ArenaAISystem(bool enabled, UniversalInputSystem inputSystem, Type aiComponentType) : base(aiComponentType)
		{
			IsEnabled = enabled;
			this.inputSystem = inputSystem;
		}
	}
}
