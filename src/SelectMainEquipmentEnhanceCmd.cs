// Makes an equipment the one to enhance (the picked item is the one enhanced) and switches the inventory to enhancing.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class SelectMainEquipmentEnhanceCmd : Command
{
    [Inject]
    public int equipmentCollectID { get; set; }

    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().GetSelectedData().SetEquipmentSelected(equipmentCollectID);
        Service.Get<SignalManager>().changeEquipmentInventoryStateSignal.Dispatch(EquipmentInventoryState.ENHANCE);
    }
}
