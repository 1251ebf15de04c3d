// Opens the second arena popup.
public class ShowSecondArenaPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        // The instance is kept in a local only to call Show with no argument; the arena popup gets
        // nothing else.
        SecondArenaPopup popup = GetInstance<SecondArenaPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/SecondArenaPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
