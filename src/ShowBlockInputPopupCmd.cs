// Blocks input, over every other popup, until the block is lifted.
public class ShowBlockInputPopupCmd : BaseShowPopupCmd
{
    /// <summary>
    /// Passed unchanged to the popup's Show, so whoever dispatches this command decides what the
    /// popup gets as its hide callback.
    /// </summary>
    [Inject]
    public EventDelegate onHide { get; set; }

    public override void Execute()
    {
        BlockInputPopup popup = GetInstance<BlockInputPopup>();
        popup.Show(onHide);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Popup/BlockInputPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }

    /// <summary>
    /// Overriding the camera puts this popup on UI_3 rather than on the camera the base class
    /// picks.
    /// </summary>
    protected override PopupCamera GetCamera()
    {
        return PopupCamera.UI_3;
    }
}
