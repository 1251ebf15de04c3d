// Base of the battle set-up steps that load the map's scenery and pool the models of the teams and monsters the battle spawns.
using System.Collections.Generic;
using Artemis.System;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

public abstract class AbsLoadMapAndCharacterCmd : Command
{
	// The scenery goes on the BlackBoard as "BattleEnvironmentView", where the camera focus and the clean-up find it.
	public override void Execute()
	{
		GameObject map = Object.Instantiate(Service.Get<RotAssetLoader>().Load<GameObject>(MapModelAssetData().assetName)) as GameObject;
		EntitySystem.BlackBoard.SetEntry("BattleEnvironmentView", map.GetComponent<BattleEnvironmentView>());
		foreach (AbstractTeamTelvoDexager team in TeamTelvoDexagers())
			foreach (HeroData hero in team.GetListMemberData()) PoolModel(hero);
		foreach (MobSpawnInfo mob in MobSpawnInfos()) PoolModel(new MonsterData(mob.id, mob.level));
	}

	static void PoolModel(HeroData hero)
	{
		if (ObjectPool.IsPooled(hero.HeroModelData.assetName)) return;
		Utils.LoadInGameModel(hero, delegate(object asset, object cookie)
		{
			ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as GameObject, 1);
		});
	}

	protected abstract ModelAssetData MapModelAssetData();

	protected abstract List<MobSpawnInfo> MobSpawnInfos();

	protected abstract List<AbstractTeamTelvoDexager> TeamTelvoDexagers();
}
