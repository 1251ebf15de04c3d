using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    /// <summary>
    /// Applies an equipment enhance result: the equipment's new level and the gold left, then tells
    /// the enhance screen whether it succeeded and updates the enhance view.
    /// </summary>
    public class OnEquipmentEnhanceCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnEnhanceResponseSignal onEnhanceResponseSignal { get; set; }

        [Inject]
        public UpdateEnhanceViewSignal updateEnhanceViewSignal { get; set; }

        public override void Execute()
        {
            EquipmentCollectData equipment = Service.Get<UserCollectData>().GetEquipmentCollectData(obj.GetInt("collectEquipmentId"));
            equipment.enhanceLv = obj.GetInt("enhanceLv");
            long currentGold = obj.GetLong("currentGold");
            Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter((int)currentGold - Service.Get<UserData>().gold, (int)currentGold, Reasons.ENHANCE_EQUIPMENT));
            onEnhanceResponseSignal.Dispatch(new OnEnhanceResponseParameters(obj.GetBool("success")));
            updateEnhanceViewSignal.Dispatch();
        }
    }
}
