/*
 * Carries the opponent's id as a string, not an int. GetParams adds it under "opponentId" to the
 * parameter object BaseReq builds.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "PVP_START_BATTLE": opponentId.
    public class SendPvpStart : BaseReq
    {
        public string opponentId;

        public SendPvpStart(string opponentId) : base(CmdId.PVP_START_BATTLE.ToString())
        {
            this.opponentId = opponentId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("opponentId", opponentId);
            return param;
        }
    }
}
