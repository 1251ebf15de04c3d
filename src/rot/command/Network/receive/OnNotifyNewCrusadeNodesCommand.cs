/*
 * Replaces the registered CrusadeData service with one mapped from the notice packet through JSON
 * by LitJson.
 */
using LitJson;
using drataTo.Utils.Core;
using rot.net;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnNotifyNewCrusadeNodesCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] notify new crusade nodes", obj);

            CrusadeData data = JsonMapper.ToObject<CrusadeData>(ISFSObjectSerializer.ToJson(obj));
            GameLog.Log("crusade data", data);

            // The old entry is removed first so that Set registers the new data in its place.
            UnSet<CrusadeData>();
            Service.Set<CrusadeData>(data);
        }

        /// <summary>
        /// Removes T only if it is registered, so the first notice, with nothing set yet, skips the
        /// removal.
        /// </summary>
        private void UnSet<T>()
        {
            if (Service.IsSet<T>())
            {
                Service.Unset<T>();
            }
        }
    }
}
