/*
 * Handles a successful worship reply. It stores the new last worship times, shows the gold reward
 * in a collect-gift popup and dispatches the ranking refresh signal.
 */
using rot.main.telvodexager;
using rot.main.view;
using rot.net.model;
using rot.utils;
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class OnWorshipSuccessfullyCommand : Command
{
    [Inject]
    public ISFSObject data { get; set; }

    public override void Execute()
    {
        int goldReward = data.GetInt("goldReward");
        Service.Get<UserData>().worshipData.lastWorshipTime = data.GetIntArray("lastWorshipTime");
        DLog.Log("worship successfully, receive: " + goldReward, Color.green);

        // The gold amount is wrapped as a Gold item so that the shared item-to-gift conversion and
        // popup can be used.
        ItemInfo item = new ItemInfo();
        item.type = ItemInfo.Type.Gold;
        item.quantity = goldReward;
        Claim(item);

        Service.Get<SignalManager>().refreshRankingSignal.Dispatch();
    }

    void Claim(ItemInfo item)
    {
        // The popup receives a one-element list together with the congratulation and sent-to-mail
        // localization texts.
        List<GiftInfo> rewards = new List<GiftInfo>();
        rewards.Add(Utils.ConvertItemToGift(item));
        Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(new CollectGiftParameter(rewards, LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL));
    }
}
