/*
 * Sends a quest id as the int "questId" with the CLAIM_QUEST_REWARD command.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_QUEST_REWARD": questId.
    public class SendClaimQuestReward : BaseReq
    {
        public int questId;

        public SendClaimQuestReward(int questId) : base(CmdId.CLAIM_QUEST_REWARD.ToString())
        {
            this.questId = questId;
        }

        /// <summary>
        /// A quest serial claim uses its own command and the key "questSerialId" instead.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("questId", questId);
            return param;
        }
    }
}
