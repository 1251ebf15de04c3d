// A new target hero drops the slot and equipment selected for the previous one.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class OnChangeEquipmentSelectHeroCmd : Command
{
    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().SetEquipmentSelectData(new EquipmentSelectData(EquipmentSlot.UNKNOW));
    }
}
