// A new slot machine session: the player's slot machine state as it now stands, and the open wheel
// turns its slots back.
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using LitJson;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnSlotMachineResetOngoingSessionCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SLOT_MACHINE_RESET_ONGOING_SESSION.ToString(), obj);
            Service.Get<UserData>().slotMachineData = JsonMapper.ToObject<SlotMachineData>(obj.GetSFSObject("slotMachineData").ToJson());
            GameObject popupObj = Service.Get<GameStaticData>().GetCachePopup(typeof(SlotMachinePopup));
            if (popupObj != null && NGUITools.GetActive(popupObj))
            {
                popupObj.GetComponent<SlotMachinePopup>().Reset();
            }
        }
    }
}
