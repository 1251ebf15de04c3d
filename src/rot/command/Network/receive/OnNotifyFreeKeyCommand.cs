/*
 * Stores free key event data from a server notice. The whole packet is converted to JSON and
 * mapped by LitJson onto a FreeKeyData object. That object replaces the one held in the user's
 * event data.
 */
using LitJson;
using drataTo.Utils.Core;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyFreeKeyCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify free key", obj);

            FreeKeyData data = JsonMapper.ToObject<FreeKeyData>(ISFSObjectSerializer.ToJson(obj));
            GameLog.Log("free key data", data);

            Service.Get<UserData>().eventData.freeKeyData = data;
        }
    }
}
