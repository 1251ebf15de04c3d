// The game's asset loader: every asset here comes from Resources, loaded at once.
using drataTo.Utils.Core;
using UnityEngine;

public class RotAssetLoader
{
	public RotAssetLoader()
	{
		Service.Set(this);
	}

	public T Load<T>(string path) where T : Object
	{
		return Resources.Load<T>(path);
	}

	public void UnLoadAllBundle()
	{
		Resources.UnloadUnusedAssets();
	}

	// Loads finish as they are asked for, so no request is ever left waiting in a queue.
	public void ClearQueue()
	{
	}
}
