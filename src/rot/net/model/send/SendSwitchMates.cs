using core.drataTo.Network;

namespace rot.net.model.send
{
    // A request for the mates (friends' heroes) the player may take along; the command is given.
    public class SendSwitchMates : BaseReq
    {
        public SendSwitchMates(string cmd) : base(cmd)
        {
        }
    }
}
