/*
 * Sends a gift id as the int "giftId" under CLAIM_LEVEL_UP_GIFT_EVENT.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_LEVEL_UP_GIFT_EVENT": giftId.
    public class SendClaimLevelUpGiftEvent : BaseReq
    {
        public int giftId;

        public SendClaimLevelUpGiftEvent(int giftId) : base(CmdId.CLAIM_LEVEL_UP_GIFT_EVENT.ToString())
        {
            this.giftId = giftId;
        }

        /// <summary>
        /// The payload has the same shape as the check-in and newbie claims; only the command
        /// differs.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("giftId", giftId);
            return param;
        }
    }
}
