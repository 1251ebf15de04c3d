// Opens the slot machine rules popup.
public class ShowSlotMachineRulePopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        SlotMachineRulePopup popup = GetInstance<SlotMachineRulePopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/SlotMachine/SlotMachineRulePopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Asks for PopupCamera.UI_2, whereas ShowSlotMachinePopupCmd does not override GetCamera and
    /// takes whatever the base class returns for the machine popup itself.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
