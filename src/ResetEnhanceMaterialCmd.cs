// Enhancing takes gold alone in this code base (EquipmentTelvoDexager keeps no chosen materials), so there is nothing to empty.
using strange.extensions.command.impl;

public class ResetEnhanceMaterialCmd : Command
{
    public override void Execute()
    {
    }
}
