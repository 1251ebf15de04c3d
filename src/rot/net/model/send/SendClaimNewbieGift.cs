/*
 * Sends a gift id as the int "giftId" under CLAIM_NEWBIE_GIFT, through the parameter object the
 * base request builds.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_NEWBIE_GIFT": giftId.
    public class SendClaimNewbieGift : BaseReq
    {
        public int giftId;

        public SendClaimNewbieGift(int giftId) : base(CmdId.CLAIM_NEWBIE_GIFT.ToString())
        {
            this.giftId = giftId;
        }

        /// <summary>
        /// The id is not checked here, so any int reaches the server.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("giftId", giftId);
            return param;
        }
    }
}
