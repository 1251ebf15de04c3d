using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The end of a scenario battle (normal or elite, by the command): result, score, exp, battle
    // id and frames played.
    public class SendScenarioEndBattle : BaseReq
    {
        public SendScenarioBattleEndObject battleEnd;

        public SendScenarioEndBattle(CmdId cmdId, SendScenarioBattleEndObject battleEnd) : base(cmdId.ToString())
        {
            this.battleEnd = battleEnd;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutBool("result", battleEnd.result);
            param.PutInt("score", battleEnd.score);
            param.PutInt("userExp", battleEnd.userExp);
            param.PutInt("heroExp", battleEnd.heroExp);
            param.PutUtfString("battleId", battleEnd.battleId);
            param.PutInt("elapsedFrames", battleEnd.elapsedFrames);
            return param;
        }
    }
}
