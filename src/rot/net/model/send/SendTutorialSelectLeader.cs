/*
 * Picks the tutorial leader: the constructor fixes the command, and GetParams adds the hero's
 * config id to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TUTORIAL_SELECT_LEADER": configHeroId.
    public class SendTutorialSelectLeader : BaseReq
    {
        public int configHeroId;

        public SendTutorialSelectLeader(int configHeroId) : base(CmdId.TUTORIAL_SELECT_LEADER.ToString())
        {
            this.configHeroId = configHeroId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Sent as given; nothing here checks that it is a hero the tutorial offers.
            param.PutInt("configHeroId", configHeroId);
            return param;
        }
    }
}
