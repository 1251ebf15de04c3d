/*
 * Handles the server reply to a defense shop purchase. It reads the current DP, the reward array
 * and the shop data, stores the new shop data and DP, adds each reward to the inventory, and then
 * refreshes the injected defense shop popup if that popup exists and is active.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using LitJson;
using UnityEngine;

public class OnDefenseShopBuyResponseCmd : Command
{
    [Inject] public ISFSObject obj { get; set; }

    [Inject("DefenseShop")]
    public ArenaShopPopup popup { get; set; }

    [Inject]
    public AddItemToInventorySignal addToInventorySignal { get; set; }

    public override void Execute()
    {
        int dp = obj.GetInt("currentDp");
        ISFSArray result = obj.GetSFSArray("result");
        
        // The SFS object is turned into JSON first so that LitJson can map it onto ShopData.
        ShopData shopData = JsonMapper.ToObject<ShopData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("shopData")));
        Service.Get<ShopGeneralData>().UpdateDefenseShopData(shopData);
        Service.Get<UserData>().SetDP(dp);
        ClaimRewards(ProcessResult(result));

        if (popup != null && NGUITools.GetActive(popup.gameObject))
        {
            popup.UpdateData();
        }
    }

    /// <summary>
    /// Builds one ItemInfo per entry in the result array, in array order; an empty array gives no
    /// rewards.
    /// </summary>
    private ItemInfo[] ProcessResult(ISFSArray result)
    {
        ItemInfo[] rewards = new ItemInfo[result.Count];
        for (int i = 0; i < rewards.Length; i++)
        {
            rewards[i] = new ItemInfo(result.GetSFSObject(i));
        }

        GameLog.Log("receipt:", rewards);
        return rewards;
    }

    void ClaimRewards(ItemInfo[] rewards)
    {
        for (int i = 0; i < rewards.Length; i++)
        {
            // Each reward is dispatched on its own, with the same flag and reason for every item.
            addToInventorySignal.Dispatch(new AddItemToInventoryParameters(rewards[i], true, Reasons.DUNGEON_REWARD));
        }
    }
}
