/*
 * Acquires a tower's hero: the constructor fixes the command, and GetParams adds the tower id to
 * the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TOWER_ACQUIRE_HERO": towerId.
    public class SendTowerAcquireHero : BaseReq
    {
        public int towerId;

        public SendTowerAcquireHero(int towerId) : base(CmdId.TOWER_ACQUIRE_HERO.ToString())
        {
            this.towerId = towerId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // The id is sent as given, with no range check here.
            param.PutInt("towerId", towerId);
            return param;
        }
    }
}
