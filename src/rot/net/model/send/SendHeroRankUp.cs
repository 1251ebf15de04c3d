/*
 * Carries a single collected hero id. GetParams puts it under "collectHeroId", a key spelled
 * differently from the "collectedHeroId" used by other hero requests here.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "HERO_RANK_UP": collectHeroId.
    public class SendHeroRankUp : BaseReq
    {
        public int collectHeroId;

        public SendHeroRankUp(int collectHeroId) : base(CmdId.HERO_RANK_UP.ToString())
        {
            this.collectHeroId = collectHeroId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectHeroId", collectHeroId);
            return param;
        }
    }
}
