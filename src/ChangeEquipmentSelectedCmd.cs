// Selects an equipment by its collect id (-1 for none).
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ChangeEquipmentSelectedCmd : Command
{
    [Inject]
    public int equipmentCollectID { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().GetSelectedData().SetEquipmentSelected(equipmentCollectID);
    }
}
