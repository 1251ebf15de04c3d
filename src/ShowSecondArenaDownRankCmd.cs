// Opens the second arena's rank-drop popup with the ranks before and after.
public class ShowSecondArenaDownRankCmd : BaseShowPopupCmd
{
    [Inject]
    public SecondArenaDownRankConfirmPopupParameter parameter { get; set; }

    public override void Execute()
    {
        SecondArenaDownRankPopup popup = GetInstance<SecondArenaDownRankPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Arena/SecondArenaDownRankPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
