using core.drataTo.Network;

namespace rot.net.model.send
{
    // The request "HERO_EQUIP_ITEM"; nothing in this code base builds one with parameters.
    public class SendHeroEquipItem : BaseReq
    {
        public SendHeroEquipItem() : base(CmdId.HERO_EQUIP_ITEM.ToString())
        {
        }
    }
}
