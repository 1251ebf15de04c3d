// Opens the second arena's end-of-season reward popup with the season's result.
public class ShowSecondArenaEndSeasonRewardCmd : BaseShowPopupCmd
{
    /// <summary>
    /// The season-result parameter is passed through untouched; only the popup reads it.
    /// </summary>
    [Inject]
    public SecondArenaEndSeasonRewardPopupParameter parameter { get; set; }

    public override void Execute()
    {
        SecondArenaEndSeasonRewardPopup popup = GetInstance<SecondArenaEndSeasonRewardPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/SecondArenaEndSeasonRewardPopup";
    }

    protected override string GetInjectName()
    {
        // Empty inject name, unlike SignInPopup or WaitingResponsePopup, whose named bindings
        // other commands here use to hide them.
        return string.Empty;
    }
}
