/*
 * Carries a formation config id as an int. GetParams adds it under "formationConfigId" to the base
 * parameters, and the command name is the ToString text of CmdId.PVP_ENHANCE_FORMATION.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "PVP_ENHANCE_FORMATION": formationConfigId.
    public class SendPvpEnhanceFormation : BaseReq
    {
        public int formationConfigId;

        public SendPvpEnhanceFormation(int formationConfigId) : base(CmdId.PVP_ENHANCE_FORMATION.ToString())
        {
            this.formationConfigId = formationConfigId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("formationConfigId", formationConfigId);
            return param;
        }
    }
}
