/*
 * Sends one int under "achievementId" with the ACHIEVEMENT_CLAIM command, whose text is the CmdId
 * member's name. The key goes into the parameter object the base request builds.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "ACHIEVEMENT_CLAIM": achievementId.
    public class SendAchievementClaim : BaseReq
    {
        public int achievementId;

        public SendAchievementClaim(int achievementId) : base(CmdId.ACHIEVEMENT_CLAIM.ToString())
        {
            this.achievementId = achievementId;
        }

        /// <summary>
        /// The field is read when this runs, so a value set after construction is the one sent.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("achievementId", achievementId);
            return param;
        }
    }
}
