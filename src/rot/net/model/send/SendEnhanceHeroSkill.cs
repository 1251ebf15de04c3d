using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "ENHANCE_HERO_SKILL"; nothing in this code base builds one with parameters.
    public class SendEnhanceHeroSkill : BaseReq
    {
        public SendEnhanceHeroSkill() : base(CmdId.ENHANCE_HERO_SKILL.ToString())
        {
        }
    }
}
