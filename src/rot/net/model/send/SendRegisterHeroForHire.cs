/*
 * The constructor fixes the command, and GetParams puts the stored hero id on top of whatever the
 * base object already holds.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "REGISTER_HERO_FOR_HIRE": collectedHeroId.
    public class SendRegisterHeroForHire : BaseReq
    {
        public int collectedHeroId;

        public SendRegisterHeroForHire(int collectedHeroId) : base(CmdId.REGISTER_HERO_FOR_HIRE.ToString())
        {
            this.collectedHeroId = collectedHeroId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // The field is read when GetParams runs, so a change to the public field after
            // construction is what gets sent.
            param.PutInt("collectedHeroId", collectedHeroId);
            return param;
        }
    }
}
