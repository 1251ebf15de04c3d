/*
 * Asks for one season's second-arena leaderboard, sending the season as the int "seasonId" under
 * CHECK_OUT_SECOND_ARENA_LEADER_BOARD.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A request for a second-arena season's leaderboard: seasonId.
    public class SendCheckOutSecondArenaLeaderBoard : BaseReq
    {
        public SeasonId seasonId;

        public SendCheckOutSecondArenaLeaderBoard(SeasonId seasonId) : base(CmdId.CHECK_OUT_SECOND_ARENA_LEADER_BOARD.ToString())
        {
            this.seasonId = seasonId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Only the id field of the SeasonId goes on the wire.
            param.PutInt("seasonId", seasonId.id);
            return param;
        }
    }
}
