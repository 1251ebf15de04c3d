/*
 * Unlocks a hero: the constructor fixes the command, and GetParams adds the hero's collected id to
 * the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Unlocking a hero: heroCollectId.
    public class SendUnlockHero : BaseReq
    {
        public int heroCollectId;

        public SendUnlockHero(int heroCollectId) : base(CmdId.UNLOCK_HERO.ToString())
        {
            this.heroCollectId = heroCollectId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Sent as given; whether the hero is locked is not checked here.
            param.PutInt("heroCollectId", heroCollectId);
            return param;
        }
    }
}
