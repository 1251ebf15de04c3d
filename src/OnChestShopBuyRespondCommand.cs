// Handles the reply to a chest shop draw: the shop state (free draws) is replaced, the items go to the inventory and the chest cards redraw.
using Sfs2X.Entities.Data;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using strange.extensions.command.impl;

public class OnChestShopBuyRespondCommand : Command
{
    [Inject]
    public ISFSObject obj { get; set; }

    [Inject]
    public AddItemToInventorySignal addToInventorySignal { get; set; }

    [Inject]
    public rot.main.shopsignals.OnRefreshChestShopSignal refreshSignal { get; set; }

    public override void Execute()
    {
        Service.Get<UserData>().shopData = LitJson.JsonMapper.ToObject<rot.net.ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));
        AddRewards();
        refreshSignal.Dispatch();
    }

    // The bought items, added with the reason the shop set before buying.
    private void AddRewards()
    {
        ISFSArray result = obj.GetSFSArray("result");
        Utils.AddResultToInventory(result, Service.Get<GameStaticData>().currentFeatureTracking, addToInventorySignal);
    }
}
