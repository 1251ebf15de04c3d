// Spawns the waves of a tower floor: once its wait is over, the monsters of the dungeon's current scene (the wave), each where its spawn puts it; a new wave starts its wait again.
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.systems
{
	public class TowerSpawnSystem : SpawnMonsterSystem
	{
		bool spawned;

		public TowerSpawnSystem() : base(0f)
		{
		}

		public void ResetTime()
		{
			time = 0f;
			started = false;
			spawned = false;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			base.ProcessEntities(entities);
			if (!started || spawned) return;
			spawned = true;
			DungeonData dungeon = Service.Get<DungeonData>();
			foreach (MobSpawnInfo mob in Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(dungeon.scenes[dungeon.CurrentScenes].id))
			{
				MonsterData monster = new MonsterData(mob.id, mob.level);
				if (!ObjectPool.IsPooled(monster.HeroModelData.assetName))
					Utils.LoadInGameModel(monster, (asset, cookie) => ObjectPool.CreatePool(monster.HeroModelData.assetName, asset as GameObject, 1));
				EntityWorld.CreateEntityFromTemplate("Mob", new BaseHeroTemplateArgs(monster, monster.GeTotalAbilities(), new Vector3(mob.x, 0f, mob.z), null));
			}
		}
	}
}
