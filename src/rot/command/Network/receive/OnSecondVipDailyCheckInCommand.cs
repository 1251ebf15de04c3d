// A claimed VIP daily gift: the player's VIP state as the server now holds it, the gifts to the
// inventory and shown, and the VIP popup's claim buttons refresh.
using System.Collections.Generic;
using drataTo.Utils.Core;
using LitJson;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnSecondVipDailyCheckInCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        [Inject]
        public OnSecondVipClaimDailySuccessSignal onSecondVipClaimDailySuccessSignal { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SECOND_VIP_DAILY_CHECK_IN.ToString(), obj);
            Service.Get<UserData>().secondVipData = JsonMapper.ToObject<Assets.Scripts.net.model.userdata.SecondVipData>(obj.GetSFSObject("secondVipData").ToJson());
            ISFSArray result = obj.GetSFSArray("result");
            List<GiftInfo> gifts = Utils.AddResultToInventory(result, Reasons.GIFT, addToInventorySignal);
            onSecondVipClaimDailySuccessSignal.Dispatch();
            Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
        }
    }
}
