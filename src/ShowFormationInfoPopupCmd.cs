// Opens the arena formation info popup.
public class ShowFormationInfoPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        // Gets the formation info popup through GetInstance and shows it; unlike the enhance
        // confirm command, it keeps the base camera.
        FormationInfoPopup popup = GetInstance<FormationInfoPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/FormationInfoPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
