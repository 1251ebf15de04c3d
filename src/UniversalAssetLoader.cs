// Loads a hero's model prefab and hands it to the caller's delegate, with the hero as the cookie.
using drataTo.Assets;
using UnityEngine;

public class UniversalAssetLoader
{
	public static readonly UniversalAssetLoader Instance = new UniversalAssetLoader();

	public void LoadGameObject(HeroData heroData, AssetSuccessDelegate success, AssetFailureDelegate failure = null)
	{
		GameObject model = Resources.Load<GameObject>(heroData.HeroModelData.assetName);
		if (model != null) success?.Invoke(model, heroData);
		else failure?.Invoke(heroData);
	}
}
