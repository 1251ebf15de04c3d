// Opens the resources shop straight on the tab asked for, then runs the delegate that came with it.
using rot.main.config;

public class QuickShowChestShopCmd : BaseShowPopupCmd
{
    [Inject]
    public DrawShopTab tab { get; set; }

    [Inject]
    public EventDelegate onShown { get; set; }

    public override void Execute()
    {
        ResourcesShopPopup popup = GetInstance<ResourcesShopPopup>();
        switch (tab)
        {
            case DrawShopTab.Gold: popup.ShowGoldShop(); break;
            case DrawShopTab.Gem: popup.ShowGemShop(); break;
            case DrawShopTab.Key: popup.ShowKeyShop(); break;
            default: popup.Show(); break;
        }
        if (onShown != null)
        {
            onShown.Execute();
        }
    }

    protected override string GetAssetPath()
    {
        return "GUIPrefabs/Shop/ResourcesShopPopup";
    }

    protected override string GetInjectName()
    {
        return string.Empty;
    }
}
