// What an arena battle left of each hero, read off the battle world; one is made for each battle.
using Artemis;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.components;

namespace rot.main.telvodexager
{
	public class PvpDamageManager
	{
		// The share of its health the hero at this place of its team ("a" is the player's, "e" the opponent's) has left; a hero gone from the world has none.
		public float GetHpPercent(int heroID, int index, bool isSelf)
		{
			EntityWorld world = Service.Get<EntityWorld>();
			if (world == null) return 0f;
			foreach (Entity e in world.GroupManager.GetEntities(isSelf ? "a" : "e"))
			{
				ArenaAIComponent ai = e.GetComponent<ArenaAIComponent>();
				if (ai == null || ai.index != index || e.GetComponent<CharacterMediatorComponent>().heroData.heroID != heroID) continue;
				HealthComponent health = e.GetComponent<HealthComponent>();
				return health.CurHealth <= 0f ? 0f : health.CurHealth / health.MaxHealth;
			}
			return 0f;
		}

		// Seconds of game time the battle has run.
		public float GetDuration()
		{
			return Service.Get<GameModeData>().RuleSystem.GetDuration();
		}
	}
}
