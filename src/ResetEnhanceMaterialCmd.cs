// Empties the materials chosen for the next enhance.
using drataTo.Utils.Core;
using strange.extensions.command.impl;

public class ResetEnhanceMaterialCmd : Command
{
    public override void Execute()
    {
        Service.Get<EquipmentTelvoDexager>().ResetEnhanceMaterial();
    }
}
