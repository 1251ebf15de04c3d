// Base of the battle set-up steps that pool what a battle spawns: the heroes' models and the effects they carry.
using System.Collections.Generic;
using drataTo.Assets;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public abstract class InitObjectPoolCmd : Command
	{
		readonly List<HeroData> heroes = new List<HeroData>();
		List<string> effects;

		// Queues the team's models for LoadAsset; the effects on their joints go into the list, each once.
		protected void CreateHeroPool(AbstractTeamTelvoDexager team, List<string> effIdCheck)
		{
			heroes.AddRange(team.GetListMemberData());
			effects = effIdCheck;
		}

		// Loads and pools the queued models, then calls back.
		protected void LoadAsset(AssetsCompleteDelegate onComplete)
		{
			foreach (HeroData hero in heroes)
			{
				Utils.LoadInGameModel(hero, delegate(object asset, object cookie)
				{
					GameObject model = asset as GameObject;
					if (!ObjectPool.IsPooled(hero.HeroModelData.assetName)) ObjectPool.CreatePool(hero.HeroModelData.assetName, model, 1);
					foreach (string path in model.GetComponent<AttackComboEffectData>().jointEffectPaths)
						if (!effects.Contains(path)) effects.Add(path);
				});
			}
			heroes.Clear();
			onComplete(null);
		}

		protected void CreateEffectPool(List<string> effIdCheck)
		{
			foreach (string path in effIdCheck) LoadEffectAndCreatePool(path, 1);
		}

		protected void LoadEffectAndCreatePool(string path, int count)
		{
			if (!string.IsNullOrEmpty(path) && !ObjectPool.IsPooled(path))
				ObjectPool.CreatePool(path, Service.Get<RotAssetLoader>().Load<GameObject>(path), count);
		}
	}
}
