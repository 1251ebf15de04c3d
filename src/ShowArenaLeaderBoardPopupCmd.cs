// Opens the arena leaderboard popup.
using rot.main.view;

public class ShowArenaLeaderBoardPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// Takes the popup from GetInstance and calls its parameterless Show, so this command hands it
    /// no data of its own.
    /// </summary>
    public override void Execute()
    {
        ArenaLeaderboardPopup popup = GetInstance<ArenaLeaderboardPopup>();
        popup.Show();
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/ArenaLeaderboardPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
