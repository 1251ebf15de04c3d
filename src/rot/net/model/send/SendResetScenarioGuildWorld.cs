/*
 * Asks for a guild scenario world reset: the constructor fixes the command, and GetParams adds the
 * world config id to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "RESET_SCENARIO_GUILD_WORLD": worldConfigId.
    public class SendResetScenarioGuildWorld : BaseReq
    {
        public int worldConfigId;

        public SendResetScenarioGuildWorld(int worldConfigId) : base(CmdId.RESET_SCENARIO_GUILD_WORLD.ToString())
        {
            this.worldConfigId = worldConfigId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            // Sent as given; zero or negative ids are not rejected here.
            param.PutInt("worldConfigId", worldConfigId);
            return param;
        }
    }
}
