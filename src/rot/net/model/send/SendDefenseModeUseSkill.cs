using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "DEFENSE_MODE_USE_SKILL"; nothing in this code base builds one with parameters.
    public class SendDefenseModeUseSkill : BaseReq
    {
        public SendDefenseModeUseSkill() : base(CmdId.DEFENSE_MODE_USE_SKILL.ToString())
        {
        }
    }
}
