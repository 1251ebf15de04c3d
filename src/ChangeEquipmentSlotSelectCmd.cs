// Selects an equipment slot of the target hero (UNKNOW for none).
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeEquipmentSlotSelectCmd : Command
{
    [Inject]
    public EquipmentSlot slot { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().GetSelectedData().SetSelectSlot(slot);
    }
}
