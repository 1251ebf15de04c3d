/*
 * Handles the in-game simplified user data reply by logging the raw packet and its "data" string;
 * nothing else uses it.
 */
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnReadSimplifiedUserDataIngameCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            GameLog.NetworkPacketLog("[raw] ReadSimplifiedUserDataIngame", obj);
            string data = obj.GetUtfString("data");
            GameLog.Log("data " + data);
        }
    }
}
