// The revive the server granted: the fallen leader ("l") gets its full health back, its health bar shows again, and the held battle is in play again with the AI on.
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class ReviveLeaderCmd : Command
	{
		public override void Execute()
		{
			Entity leader = Service.Get<EntityWorld>().TagManager.GetEntity("l");
			HealthComponent health = leader.GetComponent<HealthComponent>();
			health.CurHealth = health.MaxHealth;
			leader.GetComponent<HUDMediatorComponent>().SetActive(true);
			leader.GetComponent<HUDMediatorComponent>().SetHpInit(health.CurHealth, health.MaxHealth);
			Service.Get<GameModeData>().IsInPlay = true;
			Service.Get<SignalManager>().disableAISignal.Dispatch(false);
		}
	}
}
