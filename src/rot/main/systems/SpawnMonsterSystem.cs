// Spawns the monsters of a battle once its delay (in seconds of game time) has passed, or at once when forced: the monsters of the dungeon's current scene (each where its spawn puts it), once for each scene the battle enters.
using System.Collections.Generic;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.logic;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.systems
{
	public class SpawnMonsterSystem : EntitySystem
	{
		protected float delay;
		protected float time;
		protected bool started;
		int spawnedScene = -1;

		public SpawnMonsterSystem(float delay)
		{
			this.delay = delay;
		}

		public void ForceStart()
		{
			started = true;
		}

		protected override void ProcessEntities(IDictionary<int, Entity> entities)
		{
			time += GameEngine.SIM_TIME_PER_FRAME / 1000f;
			if (time >= delay) started = true;
			DungeonData dungeon = Service.Get<DungeonData>();
			if (!started || dungeon.CurrentScenes == spawnedScene) return;
			spawnedScene = dungeon.CurrentScenes;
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
