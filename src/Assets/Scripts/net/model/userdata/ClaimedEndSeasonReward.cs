/*
 * Marks that the end-of-season reward for one season id was claimed.
 */
using rot.net;

namespace Assets.Scripts.net.model.userdata
{
    public class ClaimedEndSeasonReward
    {
        public int seasonId ;
    }
}
