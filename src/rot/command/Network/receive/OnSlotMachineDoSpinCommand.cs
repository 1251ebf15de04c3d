// A spin the server made: the player's slot machine state as it now stands, and the open wheel rolls
// to the reward this spin won (the last of the session's received rewards).
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using LitJson;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnSlotMachineDoSpinCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog(CmdId.SLOT_MACHINE_DO_SPIN.ToString(), obj);
            SlotMachineData data = JsonMapper.ToObject<SlotMachineData>(obj.GetSFSObject("slotMachineData").ToJson());
            Service.Get<UserData>().slotMachineData = data;
            GameObject popupObj = Service.Get<GameStaticData>().GetCachePopup(typeof(SlotMachinePopup));
            if (popupObj != null && NGUITools.GetActive(popupObj))
            {
                int[] receivedRewards = data.sessionData.GetOngoingSession().receivedRewards;
                popupObj.GetComponent<SlotMachinePopup>().DoSpin(receivedRewards[receivedRewards.Length - 1]);
            }
        }
    }
}
