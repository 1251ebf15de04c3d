/*
 * Packs a target hero id and an array of material hero ids on top of the base parameters, as an
 * int and an int array.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // Feeding heroes to a hero: collectedHeroId, materialCollectedHeroIds (the command is given last).
    public class SendHeroUpgrade : BaseReq
    {
        public int collectedHeroId;
        public int[] materialCollectedHeroIds;

        /// <summary>
        /// cmd is a raw string handed straight to BaseReq, not a CmdId, so it is not limited to
        /// enum members.
        /// </summary>
        public SendHeroUpgrade(int collectedHeroId, int[] materialCollectedHeroIds, string cmd) : base(cmd)
        {
            this.collectedHeroId = collectedHeroId;
            this.materialCollectedHeroIds = materialCollectedHeroIds;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectedHeroId", collectedHeroId);
            param.PutIntArray("materialCollectedHeroIds", materialCollectedHeroIds);
            return param;
        }
    }
}
