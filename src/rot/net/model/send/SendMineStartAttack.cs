/*
 * Carries a session id string. GetParams adds it under "sessionId" to the base parameters, while
 * SendMineEndAttack keys its id as "battleId".
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "MINING_START_ATTACK": sessionId.
    public class SendMineStartAttack : BaseReq
    {
        public string sessionId;

        public SendMineStartAttack(string sessionId) : base(CmdId.MINING_START_ATTACK.ToString())
        {
            this.sessionId = sessionId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("sessionId", sessionId);
            return param;
        }
    }
}
