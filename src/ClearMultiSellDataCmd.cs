// Multi-sell was cancelled: the sell list is emptied.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ClearMultiSellDataCmd : Command
{
    public override void Execute()
    {
        Service.Get<MultiSellData>().ClearSellList();
    }
}
