/*
 * Sends one collected hero's id as the int "collectedHeroId" under DISASSEMBLE_HERO.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "DISASSEMBLE_HERO": collectedHeroId.
    public class SendDisassembleHero : BaseReq
    {
        public int collectedHeroId;

        public SendDisassembleHero(int collectedHeroId) : base(CmdId.DISASSEMBLE_HERO.ToString())
        {
            this.collectedHeroId = collectedHeroId;
        }

        /// <summary>
        /// Each request carries one hero. The combine request instead sends an array under the
        /// plural key.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("collectedHeroId", collectedHeroId);
            return param;
        }
    }
}
