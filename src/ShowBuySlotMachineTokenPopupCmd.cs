// Opens the popup for buying slot machine tokens.
public class ShowBuySlotMachineTokenPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// Takes the token popup from GetInstance and shows it without arguments.
    /// </summary>
    public override void Execute()
    {
        BuySlotMachineTokenPopup popup = GetInstance<BuySlotMachineTokenPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/SlotMachine/BuySlotMachineTokenPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns UI_2 as the camera, as the arena user info command also does.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
