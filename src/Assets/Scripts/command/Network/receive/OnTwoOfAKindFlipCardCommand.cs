// A flipped two-of-a-kind card: the card as the server revealed it replaces the one on the map, the
// flip chances left are kept, the card turns over and then the rewards go to the inventory and are shown.
using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.receive
{
    public class OnTwoOfAKindFlipCardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        [Inject]
        public OnTOAKFlipCardSuccessSignal onTOAKFlipCardSuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.TWO_OF_A_KIND_FLIP_CARD.ToString(), obj);
            TwoOfAKindData data = Service.Get<UserData>().eventData.twoOfAKindData;
            MapItem mapItem = JsonMapper.ToObject<MapItem>(obj.GetSFSObject("mapItem").ToJson());
            for (int i = 0; i < data.map.items.Length; i++)
            {
                if (data.map.items[i].id == mapItem.id) data.map.items[i] = mapItem;
            }
            data.flipChance = obj.GetInt("flipChance");

            ISFSArray result = obj.GetSFSArray("result");
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.GIFT, addToInventorySignal);
            EventDelegate flipDone = new EventDelegate(delegate() {
                if (gifts.Count > 0) Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
            });
            onTOAKFlipCardSuccessSignal.Dispatch(new OnTOAKFlipCardSuccessParameters(mapItem, flipDone));
        }
    }
}
