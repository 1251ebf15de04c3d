/*
 * Sends a battle id under a command chosen by the caller, so one class serves whichever CmdId the
 * constructor is given.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request whose command the caller names: battleId.
    public class SendScenarioRevive : BaseReq
    {
        public string battleId;

        public SendScenarioRevive(CmdId cmdId, string battleId) : base(cmdId.ToString())
        {
            this.battleId = battleId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Put as UTF text, since the battle id is a string.
            param.PutUtfString("battleId", battleId);
            return param;
        }
    }
}
