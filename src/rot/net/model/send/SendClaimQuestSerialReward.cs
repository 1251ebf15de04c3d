/*
 * Sends a quest serial id as the int "questSerialId" with the CLAIM_QUEST_SERIAL_REWARD command.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "CLAIM_QUEST_SERIAL_REWARD": questSerialId.
    public class SendClaimQuestSerialReward : BaseReq
    {
        public int questSerialId;

        public SendClaimQuestSerialReward(int questSerialId) : base(CmdId.CLAIM_QUEST_SERIAL_REWARD.ToString())
        {
            this.questSerialId = questSerialId;
        }

        /// <summary>
        /// This differs from the single-quest claim only in its command and key name, so an id
        /// passed here is read as a serial id.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("questSerialId", questSerialId);
            return param;
        }
    }
}
