/*
 * Summons from one collected scroll: the constructor fixes the command, and GetParams adds the
 * scroll's collected id to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "SCROLL_SUMMONING": scrollCollectedId.
    public class SendScrollSummoning : BaseReq
    {
        public int scrollCollectedId;

        public SendScrollSummoning(int scrollCollectedId) : base(CmdId.SCROLL_SUMMONING.ToString())
        {
            this.scrollCollectedId = scrollCollectedId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Sent as given; this class does not check that the scroll is held.
            param.PutInt("scrollCollectedId", scrollCollectedId);
            return param;
        }
    }
}
