/*
 * Sends an array of collected hero ids under the command string the caller gives; GetParams adds
 * them as one int array.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: collectedHeroIds.
    public class SendSellHero : BaseReq
    {
        public int[] collectedHeroIds;

        public SendSellHero(string cmd, int[] collectedHeroIds) : base(cmd)
        {
            this.collectedHeroIds = collectedHeroIds;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // An empty array is sent as it is; no minimum count is checked.
            param.PutIntArray("collectedHeroIds", collectedHeroIds);
            return param;
        }
    }
}
