/*
 * Sends a gift id as the int "giftId" with CLAIM_CHECK_IN_GIFT.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_CHECK_IN_GIFT": giftId.
    public class SendClaimCheckInGift : BaseReq
    {
        public int giftId;

        public SendClaimCheckInGift(int giftId) : base(CmdId.CLAIM_CHECK_IN_GIFT.ToString())
        {
            this.giftId = giftId;
        }

        /// <summary>
        /// The level-up and newbie gift claims use the same "giftId" key, so only the command tells
        /// them apart.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("giftId", giftId);
            return param;
        }
    }
}
