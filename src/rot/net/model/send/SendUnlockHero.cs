using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "UNLOCK_HERO"; nothing in this code base builds one with parameters.
    public class SendUnlockHero : BaseReq
    {
        public SendUnlockHero() : base(CmdId.UNLOCK_HERO.ToString())
        {
        }
    }
}
