/// <summary>
/// Gets the prepare-auto-play popup from the base command, using this prefab path and an empty
/// inject name, and shows it with the injected finish callback.
/// </summary>
public class ShowPrepareAutoPlayPopupCmd : BaseShowPopupCmd
{
    #region Properties
    [Inject]
    public EventDelegate onFinish { get; set; }
    #endregion

    #region Override Methods
    public override void Execute()
    {
        var popup = GetInstance<PrepareAutoPlayPopup>();
        popup.Show(onFinish);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/AutoRepeat/PrepareAutoPlayPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }


    #endregion
}
