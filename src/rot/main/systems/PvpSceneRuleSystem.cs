// The arena's rules: the two teams ("a" against "e") as they stand when the fight is set up. When one side has no living hero left, the battle ends, once: won if the player's team ("a") still stands.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using Artemis.Utils;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.telvodexager;

namespace rot.main.systems
{
	public class PvpSceneRuleSystem : EntitySystem
	{
		protected Bag<Entity> allies, enemies;
		bool finished;

		public void Init()
		{
			allies = EntityWorld.GroupManager.GetEntities("a");
			enemies = EntityWorld.GroupManager.GetEntities("e");
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			if (finished) return;
			bool alliesStand = AnyAlive(allies), enemiesStand = AnyAlive(enemies);
			if (alliesStand && enemiesStand) return;
			finished = true;
			Finish(alliesStand);
		}

		// The mode's finish signal with the result: the crusade's in a crusade, else the arena's.
		protected virtual void Finish(bool win)
		{
			SignalManager signals = Service.Get<SignalManager>();
			if (Service.Get<GameModeData>().CurrentMode == GameMode.CRUSADE) signals.finishCrusadeBattleSignal.Dispatch(win);
			else signals.finishPvpBattleSignal.Dispatch(win);
		}

		static bool AnyAlive(Bag<Entity> team)
		{
			foreach (Entity e in team)
				if (e != null && e.GetComponent<HealthComponent>().CurHealth > 0f) return true;
			return false;
		}
	}
}
