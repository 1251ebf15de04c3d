// Opens the arena battle record popup.
using rot.main.view;

public class ShowArenaRecordPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// The record popup comes from GetInstance and is shown with no arguments, so this command
    /// passes it no battle data.
    /// </summary>
    public override void Execute()
    {
        ArenaRecordPopup popup = GetInstance<ArenaRecordPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/ArenaRecordPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
