// One mine defence record was read: the manager counts it and opens the result once all are in.
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMiningReadDefenseRecordCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            Service.Get<MiningReadDefenseRecordManager>().Collected(obj.GetInt("receivedKeyCount"), obj.GetInt("currentKeyCount"));
        }
    }
}
