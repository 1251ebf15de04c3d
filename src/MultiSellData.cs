using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.views.collect;

// The items picked for selling together: their kind and collect ids.
public class MultiSellData
{
    public CollectType collectType;
    public List<int> sellList = new List<int>();

    public MultiSellData()
    {
        Service.Set(this);
    }

    public void NewSellList(CollectType type)
    {
        collectType = type;
        sellList.Clear();
    }

    public void ClearSellList()
    {
        sellList.Clear();
    }

    public int SellListCount()
    {
        return sellList.Count;
    }
}
