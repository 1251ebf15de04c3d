// Opens the description popup of a scroll.
public class ShowScrollDescriptionPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// The scroll id is a bare int, the same injected type ShowScrollPlacePopupCmd takes for its
    /// scroll.
    /// </summary>
    [Inject]
    public int scrollId { get; set; }

    public override void Execute()
    {
        ScrollDescriptionPopup popup = GetInstance<ScrollDescriptionPopup>();
        popup.Show(scrollId);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/ScrollDescriptionPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// UI_2 camera here, while the scroll place popup keeps the base default.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
