// The rules of a tower floor: its waves are the dungeon's scenes, taken one after another. When a wave's monsters have come and none of them lives, the next wave follows; after the last one the floor is won, and it is lost when its leader ("l") has no health left. The end goes through FinishTowerBattleSignal, with the battle's id and frames.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.telvodexager;
using rot.net.model.send;

namespace rot.main.systems
{
	public class TowerSceneRuleSystem : EntitySystem
	{
		// The system the tower rules call back into (the skill system).
		public EntitySystem SystemCallback { get; set; }

		// The monsters the waves before this one brought (they stay in the group, dead).
		int pastMonsters;

		// Takes up the next wave: only the monsters that come from now on are its own.
		public void UpdateWaveData()
		{
			pastMonsters = Monsters().Count;
		}

		// Runs each frame the battle is in play; the finish takes it out of play.
		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			Entity leader = EntityWorld.TagManager.GetEntity("l");
			bool lost = leader != null && leader.GetComponent<HealthComponent>().CurHealth <= 0f;
			List<Entity> monsters = Monsters();
			bool cleared = monsters.Count > pastMonsters && monsters.TrueForAll(e => e.GetComponent<HealthComponent>().CurHealth <= 0f);
			if (!lost && !cleared) return;
			DungeonData dungeon = Service.Get<DungeonData>();
			if (!lost && dungeon.CurrentScenes < dungeon.scenes.Length - 1)
			{
				Service.Get<SignalManager>().gotoNextTowerWaveSignal.Dispatch();
				return;
			}
			int frames = Service.Get<GameModeData>().RuleSystem.GetElapsedFrames(false);
			Service.Get<SignalManager>().finishTowerBattleSignal.Dispatch(new SendTowerEnd(!lost, Service.Get<GameStaticData>().battleID, frames));
		}

		List<Entity> Monsters()
		{
			return new List<Entity>(EntityWorld.GroupManager.GetEntities("e")).FindAll(e => e != null);
		}
	}
}
