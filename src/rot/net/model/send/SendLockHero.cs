/*
 * Carries a hero id under the key "heroCollectId", the spelling also used by the equip and unequip
 * requests. GetParams appends it to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Locking a hero: heroCollectId.
    public class SendLockHero : BaseReq
    {
        public int heroCollectId;

        public SendLockHero(int heroCollectId) : base(CmdId.LOCK_HERO.ToString())
        {
            this.heroCollectId = heroCollectId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("heroCollectId", heroCollectId);
            return param;
        }
    }
}
