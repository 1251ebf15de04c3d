using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "SUGGEST_FRIEND" (no parameters).
    public class SendSuggestFriend : BaseReq
    {
        public SendSuggestFriend() : base(CmdId.SUGGEST_FRIEND.ToString())
        {
        }
    }
}
