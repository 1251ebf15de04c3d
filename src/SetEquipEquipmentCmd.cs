// Marks whether the selected equipment is being put on, which the comparer popup reads.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class SetEquipEquipmentCmd : Command
{
    [Inject]
    public bool isUse { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().GetSelectedData().SetUse(isUse);
    }
}
