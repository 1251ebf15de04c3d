/*
 * Carries a single group id. GetParams extends whatever BaseReq.GetParams returns with it as an
 * int, and the command name is the CmdId member's ToString text.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "EXCHANGE_RELEASE_NEW_HEROES_REWARDS": groupId.
    public class SendExchangeReleaseNewHeroesRewards : BaseReq
    {
        public int groupId;

        public SendExchangeReleaseNewHeroesRewards(int groupId) : base(CmdId.EXCHANGE_RELEASE_NEW_HEROES_REWARDS.ToString())
        {
            this.groupId = groupId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("groupId", groupId);
            return param;
        }
    }
}
