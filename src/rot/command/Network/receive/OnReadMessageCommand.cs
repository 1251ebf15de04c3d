/*
 * Applies the reply to reading an inbox message. The resource totals and gift list are read from
 * the packet, and the message cached as the read request is removed. The first gift is granted
 * with a sound and a popup. Then the gold, gem, dungeon key, GP, clover and raid ticket totals are
 * set from the server values.
 */
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.telvoDexager;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnReadMessageCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }
        [Inject]
        public CacheServerRequestData cacheServerRequest { get; set; }

        [Inject]
        public OnRemoveMessageSignal removeSignal { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }
        public override void Execute()
        {
            long gold = obj.GetLong("gold");
            int gem = obj.GetInt("gem");
            int gp = obj.GetInt("gp");
            int clover = obj.GetInt("clover");
            // The scenarioKey object is turned into JSON and mapped into KeyData by LitJson, so
            // its field names must match KeyData's.
            KeyData dungeonKey = LitJson.JsonMapper.ToObject<KeyData>(ISFSObjectSerializer.ToJson(obj.GetSFSObject("scenarioKey")));
            int raidTicket = obj.GetInt("raidTicket");
            ISFSArray gifts = obj.GetSFSArray("giftResult");
            // Sized from the reply, so an empty gift array yields no gift to grant below.
            ItemInfo[] gift = new ItemInfo[gifts.Count];
            int index = 0;
            foreach (ISFSObject isfsObject in gifts)
            {
                gift[index] = new ItemInfo(isfsObject);
                index++;
            }

            GameLog.NetworkPacketLog(CmdId.READ_MESSAGE.ToString(), obj);
            // The id of the message to remove comes from the cached request, not from this reply.
            Service.Get<UserData>().messages.RemoveMessage(cacheServerRequest.GetReadMessageRequest());
            if (gift.Length > 0)
                ReceiveGift(gift[0]);
            // These values are server totals that replace the client's; the gold total is cast to
            // int for the signal.
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, (int)gold, Reasons.GIFT, 0f));
            Service.Get<SignalManager>().userSyncGemSignal.Dispatch(new UserSyncGemParameter(0, gem, Reasons.GIFT, 0f));
            Service.Get<UserData>().SetDungeonKey(dungeonKey);
            Service.Get<UserData>().SetGP(gp);
            Service.Get<UserData>().SetClover(clover);
            Service.Get<UserData>().SetRaidTicket(raidTicket);
        }

        /// <summary>
        /// Adds the gift to the inventory, then picks the feedback by type. Hero and equipment
        /// gifts play the draw sound and open their result popups with an empty callback. Any other
        /// type plays the claim sound. The gift is then passed to the remove signal.
        /// </summary>
        private void ReceiveGift(ItemInfo gift)
        {
            addToInventorySignal.Dispatch(new rot.main.signals.AddItemToInventoryParameters(gift, true, Reasons.DUNGEON_REWARD));
            switch (gift.type)
            {
                case ItemInfo.Type.Hero:
                    SoundManager.Get().PlaySfx(UISfx.SUCCESSFULLY_DRAW);
                    Service.Get<SignalManager>().showHeroCombineResultPopupSignal.Dispatch(new HeroCombineResultParameter(gift.GetConfigId(), new EventDelegate()));
                    break;
                case ItemInfo.Type.Equipment:
                    SoundManager.Get().PlaySfx(UISfx.SUCCESSFULLY_DRAW);
                    Service.Get<SignalManager>().showItemReceivePopupSignal.Dispatch(gift.GetEquipmentConfigId(), new EventDelegate());
                    break;
                default:
                    SoundManager.Get().PlaySfx(UISfx.EVENT_CLAIM_REWARD);
                    break;
            }
            removeSignal.Dispatch(gift);
        }
    }
}
