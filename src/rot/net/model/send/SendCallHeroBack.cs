/*
 * Sends one paper id as the UTF string "paperId" with the CALL_HERO_BACK command, through the base
 * request's parameter object.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CALL_HERO_BACK": paperId.
    public class SendCallHeroBack : BaseReq
    {
        public string paperId;

        public SendCallHeroBack(string paperId) : base(CmdId.CALL_HERO_BACK.ToString())
        {
            this.paperId = paperId;
        }

        /// <summary>
        /// The id goes as text, unlike the int ids of the claim requests.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("paperId", paperId);
            return param;
        }
    }
}
