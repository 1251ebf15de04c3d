/*
 * Lists where a scroll can be obtained. Show marks the crusade shop and arena shop available only
 * when the player's level meets the unlock level, the matching tutorial is done and the shop's
 * products include the scroll id. When neither is available, the arena slot is reused for the hero
 * draw shop. All go-to views are then hidden, and one is shown per taken-place id from the
 * scroll's combine config.
 */
using System.Collections.Generic;

using UnityEngine;

using drataTo.Utils.Core;

using rot.config;
using rot.main.telvodexager;

public class ScrollPlacePopup : BasePopup
{
    /// <summary>
    /// The inner "[ff4d4d]...[-]" is an NGUI color tag around the status, and the outer brackets
    /// print as literal text, giving "[status] shop name".
    /// </summary>
    private const string shopTemplate = "[[ff4d4d]{0}[-]] {1}";

    public GameObject closeBtn;

    public CombineScrollGoToView crusadeShop;
    public CombineScrollGoToView arenaShop;
    
    public GameObject placeContainer;

    private CombineScrollGoToView[] goToViews;

    void Awake()
    {
        base.Awake();

        goToViews = placeContainer.GetComponentsInChildren<CombineScrollGoToView>(true);

        UIEventListener.Get(closeBtn).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(int id)
    {
        NGUITools.SetActive(gameObject, true);
        CombineScrollInfo combineScrollInfo = Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(id);

        // check and show
        ShowCrusadeShop(id);
        ShowArenaShop(id);
        CheckCrusadeAndArena();

        HideGoTo();
        ShowWithTakenPlace(combineScrollInfo.GetTakenPlaceID());
    }

    private void Close(GameObject o)
    {
        Hide();
    }

    private void ShowCrusadeShop(int id)
    {
        // check crusade condition
        bool isAvailable = false;
        if (Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().crusadeUnlockLevel && Service.Get<TutorialManager>().IsCompleteCrusadeTut())
        {
            var crusadeProducts = Service.Get<ConfigManager>().GetCrusadeShopConfig().GetCrusadeProducts();
            for (int i = 0; i < crusadeProducts.Length; i++)
            {
                ShopItemProductInfo product = crusadeProducts[i];
                // Crusade products must match both the type "crusadescroll", compared in
                // lowercase, and the config id. Arena products below match on config id only.
                if (product.type.ToLower() == "crusadescroll" && product.configId == id)
                {
                    isAvailable = true;
                    break;
                }
            }
        }

        string text = string.Format(shopTemplate, isAvailable ? LocalizationText.WHERE_TO_GET_AVAILABLE : LocalizationText.WHERE_TO_GET_NOT_AVAILABLE, LocalizationText.SHOP_CRUSADE);
        crusadeShop.Show(GoToTakenPlaceManager.CRUSADE_SHOP, text, isAvailable);
    }

    private void ShowArenaShop(int id)
    {
        // check arena condition
        bool isAvailable = false;
        if (Service.Get<UserData>().GetLevel() >= Service.Get<ConfigManager>().GetConstantConfig().secondArenaUnlockLevel && Service.Get<TutorialManager>().IsCompleteArenaTut())
        {
            var arenaProducts = Service.Get<ConfigManager>().GetArenaShopConfig().GetArenaProducts();
            for (int i = 0; i < arenaProducts.Length; i++)
            {
                ShopItemProductInfo product = arenaProducts[i];
                if (product.configId == id)
                {
                    isAvailable = true;
                    break;
                }
            }
        }


        string text = string.Format(shopTemplate, isAvailable ? LocalizationText.WHERE_TO_GET_AVAILABLE : LocalizationText.WHERE_TO_GET_NOT_AVAILABLE, LocalizationText.SHOP_ARENA);
        arenaShop.Show(GoToTakenPlaceManager.ARENA_SHOP, text, isAvailable);
    }

    private void CheckCrusadeAndArena()
    {
        // Runs after both shop checks so it reads their results. When neither shop offers the
        // scroll, the arena view is overwritten with the hero draw shop, shown as available.
        if (!crusadeShop.IsAvailable() && !arenaShop.IsAvailable())
        {
            string text = string.Format(shopTemplate, LocalizationText.WHERE_TO_GET_AVAILABLE, LocalizationText.SHOP_HEROES);
            arenaShop.Show(GoToTakenPlaceManager.SHOP_DRAW, text, true);
        }
    }

    private void HideGoTo()
    {
        for (int i = 0;  i < goToViews.Length; i++)
            goToViews[i].Hide();
    }

    /// <summary>
    /// One go-to view per taken-place id in list order; more ids than views throws an index
    /// exception. Views past the id count stay hidden from HideGoTo.
    /// </summary>
    private void ShowWithTakenPlace(List<int> takenPlaceId)
    {
        for (int i = 0; i < takenPlaceId.Count; i++)
        {
            goToViews[i].Show(takenPlaceId[i]);
        }
    }
}
