// Asks the server to put the selected equipment on the target hero in the selected slot.
using drataTo.Utils.Core;
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

public class SendEquipEquipmentCmd : Command
{
    [Inject]
    public ROTConnector connector { get; set; }

    public override void Execute()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        EquipmentSelectData selectData = equipmentTelvoDexager.GetSelectedData();
        connector.SendHeroEquipItem(new SendHeroEquipItem(equipmentTelvoDexager.GetTargetHero(), selectData.GetEquipmentSlot(), selectData.GetEquipmentSelect()));
    }
}
