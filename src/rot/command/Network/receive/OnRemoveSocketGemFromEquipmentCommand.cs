// The server took the gem out of the equipment's socket: the socket is empty, the gem popup hears
// of it, and the gem is free.
using drataTo.Utils.Core;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnRemoveSocketGemFromEquipmentCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public OnRemoveSocketGemSuccessSignal onRemoveSocketGemSuccessSignal { get; set; }

        public override void Execute()
        {
            UserCollectData collect = Service.Get<UserCollectData>();
            EquipmentCollectData equipment = collect.GetEquipmentCollectData(obj.GetInt("equipmentCollectId"));
            int socket = obj.GetInt("socket");
            GemCollectData gem = collect.GetGemCollectData(equipment.sockets[socket]);
            equipment.sockets[socket] = 0;
            // The gem popup names the equipment the gem leaves, so it hears before the gem is freed.
            onRemoveSocketGemSuccessSignal.Dispatch();
            if (gem != null) gem.SetEquipmentUse(-1, true);
        }
    }
}
