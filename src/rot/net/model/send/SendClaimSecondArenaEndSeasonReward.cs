/*
 * Sends CLAIM_SECOND_ARENA_END_SEASON_REWARD with no keys of its own, since GetParams keeps the
 * base request's version.
 */
using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "CLAIM_SECOND_ARENA_END_SEASON_REWARD" (no parameters).
    public class SendClaimSecondArenaEndSeasonReward : BaseReq
    {
        public SendClaimSecondArenaEndSeasonReward() : base(CmdId.CLAIM_SECOND_ARENA_END_SEASON_REWARD.ToString())
        {
        }
    }
}
