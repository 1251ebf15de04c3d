// Opens the resource selector popup of a mailed reward selector.
using rot.main.signals;

public class ShowResourceSelectorPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public ResourceSelectorPopupParameters param { get; set; }

    public override void Execute()
    {
        ResourceSelectorPopup popup = GetInstance<ResourceSelectorPopup>();
        popup.Show(param);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/RewardSelector/ResourceSelectorPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Overrides the base camera choice: this popup uses PopupCamera.UI_2, as do the scroll
    /// description, slot machine rule and add-friend popups, while the other commands here keep the
    /// base default.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_2;
    }
}
