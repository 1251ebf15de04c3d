using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "HOPSCOTCHX_ROLL_DICE"; nothing in this code base builds one with parameters.
    public class SendHopscotchxRollDice : BaseReq
    {
        public SendHopscotchxRollDice() : base(CmdId.HOPSCOTCHX_ROLL_DICE.ToString())
        {
        }
    }
}
