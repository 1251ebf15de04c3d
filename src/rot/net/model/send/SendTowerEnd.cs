/*
 * Reports a tower battle's end: the constructor stores the result flag, the battle id and the
 * frame count, and GetParams adds them as bool, UTF text and int.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "TOWER_END_BATTLE": result, battleId, elapsedFrames.
    public class SendTowerEnd : BaseReq
    {
        public bool result;
        public string battleId;
        /// <summary>
        /// Kept as a plain int count; any conversion from time is left to the caller.
        /// </summary>
        public int elapsedFrames;

        public SendTowerEnd(bool result, string battleId, int elapsedFrames) : base(CmdId.TOWER_END_BATTLE.ToString())
        {
            this.result = result;
            this.battleId = battleId;
            this.elapsedFrames = elapsedFrames;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutBool("result", result);
            param.PutUtfString("battleId", battleId);
            param.PutInt("elapsedFrames", elapsedFrames);
            return param;
        }
    }
}
