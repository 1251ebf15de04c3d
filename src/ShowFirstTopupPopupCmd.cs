// Opens the first top-up popup as a queued notify popup.
public class ShowFirstTopupPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ShowPopupNotifyParameter parameter { get; set; }

    public override void Execute()
    {
        FirstTopupPopup popup = GetInstance<FirstTopupPopup>();
        popup.Show(parameter);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Event/FirstTopupPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
