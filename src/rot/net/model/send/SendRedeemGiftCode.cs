/*
 * Carries a gift code string. GetParams adds it under "code" to the base parameters exactly as
 * given, with no trimming or case change.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "REDEEM_GIFT_CODE": code.
    public class SendRedeemGiftCode : BaseReq
    {
        public string code;

        public SendRedeemGiftCode(string code) : base(CmdId.REDEEM_GIFT_CODE.ToString())
        {
            this.code = code;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("code", code);
            return param;
        }
    }
}
