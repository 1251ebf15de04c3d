/*
 * Sends the battle id, a bool result and a frame count, added to the base parameters as a string,
 * a bool and an int.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "MINING_END_ATTACK": battleId, result, elapsedFrames.
    public class SendMineEndAttack : BaseReq
    {
        public string battleId;
        public bool result;
        /// <summary>
        /// elapsedFrames is passed as is; nothing here converts it to time or checks its range.
        /// </summary>
        public int elapsedFrames;

        public SendMineEndAttack(string battleId, bool result, int elapsedFrames) : base(CmdId.MINING_END_ATTACK.ToString())
        {
            this.battleId = battleId;
            this.result = result;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("battleId", battleId);
            param.PutBool("result", result);
            param.PutInt("elapsedFrames", elapsedFrames);
            return param;
        }
    }
}
