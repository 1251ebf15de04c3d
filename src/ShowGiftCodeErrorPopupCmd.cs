// Opens the gift code error popup with the injected message.
public class ShowGiftCodeErrorPopupCmd : BaseShowPopupCmd
{
    [Inject]
    public string text { get; set; }

    public override void Execute()
    {
        GiftCodeErrorPopup popup = GetInstance<GiftCodeErrorPopup>();
        popup.Show(text);
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Event/GiftCodeErrorPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
