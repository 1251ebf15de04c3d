// Opens the confirm popup for enhancing the arena formation.
public class ShowFormationEnhanceConfirmPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        // The confirm popup comes from GetInstance and is shown with no arguments.
        FormationEnhanceConfirmPopup popup = GetInstance<FormationEnhanceConfirmPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/FormationEnhanceConfirmPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns UI_2 for the camera instead of the base class's choice.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
