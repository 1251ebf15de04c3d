// Handles the reply to a gold shop purchase: the items go to the inventory.
using Sfs2X.Entities.Data;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using strange.extensions.command.impl;

public class OnGoldShopBuyRespondCmd : Command
{
    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public AddItemToInventorySignal addToInventorySignal { get; set; }

    public override void Execute()
    {
        AddRewards();
    }

    // The bought items, added with the reason the shop set before buying.
    private void AddRewards()
    {
        ISFSArray result = obj.GetSFSArray("result");
        Utils.AddResultToInventory(result, Service.Get<GameStaticData>().currentFeatureTracking, addToInventorySignal);
    }
}
