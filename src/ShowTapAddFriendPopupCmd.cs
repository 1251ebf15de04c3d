// Opens the add-friend popup for a leaderboard player.
using rot.main.view;
using rot.telvoDexager;

public class ShowTapAddFriendPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// The leaderboard player's data is injected and passed to the popup whole; this command reads
    /// none of it.
    /// </summary>
    [Inject]
    public CurrentLeaderBoardUserData userData { get; set; }

    public override void Execute()
    {
        TapAddFriendPopup popup = GetInstance<TapAddFriendPopup>();
        popup.Show(userData);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/TapAddFriendPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Overrides the base camera so the add-friend popup goes on PopupCamera.UI_2.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
