/*
 * Sends leaderboard types as names: the constructor keeps the enum array, and GetParams turns each
 * entry into its name and adds them as one UTF string array.
 */
using Assets.Scripts.net.model.userdata;
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A tribute to the top players of the leaderboards named (by name).
    public class SendWorshipData : BaseReq
    {
        public RankingLeaderboardType[] leaderboards;

        public SendWorshipData(RankingLeaderboardType[] leaderboards) : base(CmdId.WORSHIP.ToString())
        {
            this.leaderboards = leaderboards;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            string[] names = new string[leaderboards.Length];
            // Each name keeps its index, and an empty array yields an empty name array.
            for (int i = 0; i < names.Length; i++) names[i] = leaderboards[i].ToString();
            param.PutUtfStringArray("leaderboards", names);
            return param;
        }
    }
}
