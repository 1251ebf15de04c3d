// Opens the first arena's screen: the player's team, rank and the opponents found.
using rot.main.view;

public class ShowArenaPopupCmd : BaseShowPopupCmd
{
    public override void Execute()
    {
        ArenaPopup popup = GetInstance<ArenaPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/ArenaPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
