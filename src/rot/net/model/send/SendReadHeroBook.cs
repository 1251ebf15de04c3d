/*
 * Sends config hero ids, not collected hero ids, as one int array under "configHeroIds". The array
 * is stored by reference, so it is read as it stands when GetParams runs.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "READ_HERO_BOOK": configHeroIds.
    public class SendReadHeroBook : BaseReq
    {
        public int[] configHeroIds;

        public SendReadHeroBook(int[] configHeroIds) : base(CmdId.READ_HERO_BOOK.ToString())
        {
            this.configHeroIds = configHeroIds;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutIntArray("configHeroIds", configHeroIds);
            return param;
        }
    }
}
