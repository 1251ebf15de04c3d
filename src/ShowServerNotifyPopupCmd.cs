/// <summary>
/// Loads the ServerNotifyPopup prefab on the UI_3 camera, with no inject name, and shows the
/// injected content string in it.
/// </summary>
public class ShowServerNotifyPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public string content { get; set; }

    public override void Execute()
    {
        var popup = GetInstance<ServerNotifyPopup>();
        popup.Show(content);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/ServerNotifyPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_3;
    }
}
