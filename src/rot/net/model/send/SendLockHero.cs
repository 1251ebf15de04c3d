using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "LOCK_HERO"; nothing in this code base builds one with parameters.
    public class SendLockHero : BaseReq
    {
        public SendLockHero() : base(CmdId.LOCK_HERO.ToString())
        {
        }
    }
}
