// Opens the info popup of an arena opponent.
using rot.main.telvodexager;

public class ShowArenaUserInfoCmd : BaseShowPopupCmd
{
    /// <summary>
    /// Filled by injection before Execute runs, then handed unchanged to the popup's Show.
    /// </summary>
    [Inject]
    public ArenaOpponentData opponentData { get; set; }

    public override void Execute()
    {
        ArenaUserInfoPopup popup = GetInstance<ArenaUserInfoPopup>();
        popup.Show(opponentData);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/ArenaUserInfoPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Returns UI_2 as the camera, unlike the leaderboard and record commands, which keep the base
    /// choice.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
