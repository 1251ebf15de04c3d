// The items picked to sell together, all of one collect type.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.views.collect;

public class MultiSellData
{
	public CollectType collectType;
	public readonly List<int> sellList = new List<int>();

	public MultiSellData()
	{
		Service.Set(this);
	}

	public void NewSellList(CollectType type)
	{
		collectType = type;
		sellList.Clear();
	}

	public int SellListCount()
	{
		return sellList.Count;
	}
}
