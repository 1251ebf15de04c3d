using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "START_SCENARIO_GUILD_BATTLE"; nothing in this code base builds one with parameters.
    public class SendStartScenarioGuildBattle : BaseReq
    {
        public SendStartScenarioGuildBattle() : base(CmdId.START_SCENARIO_GUILD_BATTLE.ToString())
        {
        }
    }
}
