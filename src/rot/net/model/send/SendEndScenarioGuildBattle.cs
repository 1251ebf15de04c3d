using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "END_SCENARIO_GUILD_BATTLE"; nothing in this code base builds one with parameters.
    public class SendEndScenarioGuildBattle : BaseReq
    {
        public SendEndScenarioGuildBattle() : base(CmdId.END_SCENARIO_GUILD_BATTLE.ToString())
        {
        }
    }
}
