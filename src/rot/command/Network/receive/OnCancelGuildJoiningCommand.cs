// A joining request the player took back leaves the pending list.
using drataTo.Utils.Core;
using rot.main.guild;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCancelGuildJoiningCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public UpdateGuildJoiningRequestSignal updateGuildJoiningRequestSignal { get; set; }

        public override void Execute()
        {
            // The reply is logged under the cancel request's command id before the guild data
            // changes.
            GameLog.NetworkPacketLog(CmdId.CANCEL_GUILD_JOINING_REQUEST.ToString(), obj);
            // The reply's "requestId" names the request to drop from the player's guild data; the
            // signal after it lets listeners redraw from the updated data.
            Service.Get<UserData>().userGuildData.RemoveRequest(obj.GetUtfString("requestId"));
            updateGuildJoiningRequestSignal.Dispatch();
        }
    }
}
