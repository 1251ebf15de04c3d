using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "READ_SIMPLIFIED_USER_DATA"; nothing in this code base builds one with parameters.
    public class SendReadSimplifiedUserDataByYoyoToken : BaseReq
    {
        public SendReadSimplifiedUserDataByYoyoToken() : base(CmdId.READ_SIMPLIFIED_USER_DATA.ToString())
        {
        }
    }
}
