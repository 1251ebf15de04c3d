// Switches the equipment inventory between equipping and enhancing.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeEquipmentInventoryStateCmd : Command
{
    [Inject]
    public EquipmentInventoryState state { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().SetEquipmentInventoryState(state);
    }
}
