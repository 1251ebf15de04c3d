/*
 * Runs the tabbed resources shop popup, with gem, gold, key and special tabs, each driven by a
 * UIToggle and its container. Awake loads the background and adds the shared resources panel, with
 * a back action and chat turned off. Start replays a cached delayed in-app purchase result if
 * there is one and clears it; otherwise it lets the payment service process the updated user
 * variables. Every Show method first activates the popup and hides the gem and special toggles
 * when the constant config turns those shops off, then selects a tab.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.main.shopsignals;
using rot.main.view;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.mediator;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using rot.net.model.send;
using Sfs2X.Entities.Data;

public class ResourcesShopPopup : BasePopup
{
    public UIToggle btnGem;

    public UIToggle btnGold;

    public UIToggle btnKey;

    public UIToggle btnSpecial;

    public UITexture bg;

    public GemShopTabContainer gemContainer;

    public DrawShopTabContainer goldContainer;

    public KeyShopTabContainer keyContainer;
    
    public SpecialShopTabContainer specialContainer;

    [Inject]
    public IPaymentService paymentService { get; set; }

    [Inject]
    public CacheServerRequestData cache { get; set; }

    protected override void Awake()
    {
        base.Awake();
        // init background
        RotTextureTools.OnGetTextureSuccess bg = texture => { this.bg.mainTexture = texture; };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, bg, null);
        
        InitResourcesPanel();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Back;
    }

    protected override void Start()
    {
        base.Start();
        // The cached result is dispatched once and then cleared, so a later Start does not replay
        // it.
        UpdateResultDelayIAPSuccess data = cache.GetUpdateResultDelayIAPSuccess();
        if (data != null)
        {
            Service.Get<SignalManager>().updateResultDelayIAPSuccessSignal.Dispatch(data);
            cache.SetUpdateResultDelayIAPSuccess(null);
        }
        else
        {
            paymentService.OnUserVariablesUpdated();
        }
    }

    private void InitResourcesPanel()
    {
        EventDelegate del = new EventDelegate(() =>
        {
            BackPopup(null);
        });
        InstantiateUserResourcesPanelParameter ResourcesParam = new InstantiateUserResourcesPanelParameter(
            gameObject, new UpdateType[]{UpdateType.GEM, UpdateType.GOLD, UpdateType.CLOVER},
            LocalizationText.SHOP_RESOURCES, del, UserResourcesLeftCornerType.None);
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(ResourcesParam);
        // Expects a UserResourcesView under this popup by now; chat is disabled on that view.
        UserResourcesView gem = GetComponentInChildren<UserResourcesView>();
        gem.DisableChat();
    }

    public void Show()
    {
        Activate();
        // The plain Show picks the gem tab when the gem shop is enabled and falls back to the gold
        // tab otherwise.
        if (Service.Get<ConfigManager>().GetConstantConfig().enableShopGem)
        {
            btnGem.value = true;
        }
        else
        {
            btnGold.value = true;
        }
    }

    public void ShowGemShop()
    {
        Activate();
        btnGem.value = true;
        gemContainer.Show();
    }

    public void ShowGoldShop()
    {
        Activate();
        btnGold.value = true;
        // The gold container is shown through its delayed path, unlike the other tabs.
        goldContainer.ShowDelay();
    }

    public void ShowKeyShop()
    {
        Activate();
        btnKey.value = true;
        keyContainer.Show();
    }

    public void ShowSpecialShop()
    {
        Activate();
        btnSpecial.value = true;
        specialContainer.Show();
    }

    /// <summary>
    /// Toggle visibility is read from the constant config on each activation, so a config change
    /// shows up the next time any tab opens.
    /// </summary>
    private void Activate()
    {
        NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(btnGem.gameObject, Service.Get<ConfigManager>().GetConstantConfig().enableShopGem);
        NGUITools.SetActive(btnSpecial.gameObject, Service.Get<ConfigManager>().GetConstantConfig().enableShopSpecial);
    }
}
