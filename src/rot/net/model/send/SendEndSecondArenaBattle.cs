/*
 * Holds a session id and a win flag and, when GetParams is called, adds them as a UTF string and a
 * bool to the parameter object that BaseReq returns.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "END_SECOND_ARENA_BATTLE": sessionId, win.
    public class SendEndSecondArenaBattle : BaseReq
    {
        public string sessionId;
        public bool win;

        public SendEndSecondArenaBattle(string sessionId, bool win) : base(CmdId.END_SECOND_ARENA_BATTLE.ToString())
        {
            this.sessionId = sessionId;
            this.win = win;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutUtfString("sessionId", sessionId);
            param.PutBool("win", win);
            return param;
        }
    }
}
