// The socket gem screens' state: what the gem inventory is open for, and the gems picked to fuse.
using System.Collections.Generic;
using drataTo.Utils.Core;

public class SocketGemTelvoDexager
{
	public SocketGemInventoryState inventoryState = SocketGemInventoryState.NONE;

	readonly List<int> fusionMaterials = new List<int>();

	public SocketGemTelvoDexager()
	{
		Service.Set(this);
	}

	public void SetSocketGemInventoryState(SocketGemInventoryState state)
	{
		inventoryState = state;
	}

	// Collect ids of the gems picked, each at most once.
	public List<int> GetFusionMaterials()
	{
		return fusionMaterials;
	}

	public void AddFusionMaterial(int gemCollectID)
	{
		if (!fusionMaterials.Contains(gemCollectID)) fusionMaterials.Add(gemCollectID);
	}

	public void RemoveFusionMaterial(int gemCollectID)
	{
		fusionMaterials.Remove(gemCollectID);
	}
}
