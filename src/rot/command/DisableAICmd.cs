// Turns the arena AI system of the battle world off or back on.
using Artemis;
using drataTo.Utils.Core;
using rot.main.ai;
using strange.extensions.command.impl;

namespace rot.command
{
    public class DisableAICmd : Command
    {
        [Inject]
        public bool disable { get; set; }

        public override void Execute()
        {
            ArenaAISystem aiSystem = Service.Get<EntityWorld>().SystemManager.GetSystem<ArenaAISystem>();
            if (aiSystem != null)
            {
                aiSystem.IsEnabled = !disable;
            }
        }
    }
}
