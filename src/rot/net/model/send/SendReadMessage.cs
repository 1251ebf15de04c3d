/*
 * Carries a message id as an int and a chosen reward id as a string, and adds both to the base
 * parameters when GetParams runs.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "READ_MESSAGE": messageId, chosenRewardId.
    public class SendReadMessage : BaseReq
    {
        public int messageId;
        public string chosenRewardId;

        public SendReadMessage(int messageId, string chosenRewardId) : base(CmdId.READ_MESSAGE.ToString())
        {
            this.messageId = messageId;
            this.chosenRewardId = chosenRewardId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("messageId", messageId);
            // chosenRewardId is sent as given; nothing here substitutes a value when no reward is
            // chosen.
            param.PutUtfString("chosenRewardId", chosenRewardId);
            return param;
        }
    }
}
