// Opens the slot machine popup.
public class ShowSlotMachinePopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        SlotMachinePopup popup = GetInstance<SlotMachinePopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        // Its prefab sits in the GUIPrefabs/SlotMachine folder, beside the rules popup that
        // ShowSlotMachineRulePopupCmd loads.
        return "GUIPrefabs/SlotMachine/SlotMachinePopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
