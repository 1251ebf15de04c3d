/*
 * Card for one instant gem product in the gem shop tab. Show caches the product and whether its
 * first purchase is still available, then fills the title, bonus amount, price and icon. The bonus
 * factor decides whether the guarantee block or the no-bonus block is visible. Clicking the buy
 * button dispatches the IAP purchase for the cached product's sku.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.telvodexager;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.view
{
public class GemShopCardView : MonoBehaviour
{
    public UILabel lbTitle;
    public UILabel lbPrice;
    public UILabel lbBonusTitle;
    public UILabel lbBonus;
    public UILabel lbNoBonus;
    public UISprite icon;
    public GameObject buyBtn;
    public GameObject hot_deal;
    public GameObject guaranteeContainer;
    public GameObject noBonusContainer;

    private PremiumProductInfo itemInfo;
    private bool isFirstPurchaseAvailable;

    private void Awake()
    {
        UIEventListener.Get(buyBtn).onClick += Buy;
    }

    public void Show(PremiumProductInfo itemInfo, PremiumProductValueInfo value, int index)
    {
        NGUITools.SetActive(gameObject, true);

        this.itemInfo = itemInfo;
        isFirstPurchaseAvailable = Utils.CheckIAPFirstPurchaseAvailable(itemInfo.id);
        lbTitle.text = GetTitle(value);
        lbBonus.text = GetBonusGemString(value);
        lbPrice.text = GetPriceString();
        icon.spriteName = GetIconSpriteName(index);
        icon.MakePixelPerfect();
        
        lbBonusTitle.text = isFirstPurchaseAvailable ? LocalizationText.FIRST_TIME_BONUS_TITLE : LocalizationText.BONUS_TITLE;

        // The no-bonus text key is built from the product id, with one id reusing another id's
        // key.
        int newItemId = (itemInfo.id == 10090001) ? 10090002 : itemInfo.id;
        lbNoBonus.text = Localization.Get("SHOP_GEM_" + newItemId);
        float bonus = GetBonusFactor(value);

        NGUITools.SetActive(hot_deal, isFirstPurchaseAvailable);
        // Exactly one of the two containers is active: the guarantee block for a positive factor,
        // or the no-bonus block otherwise.
        NGUITools.SetActive(guaranteeContainer, bonus > 0);
        NGUITools.SetActive(noBonusContainer, bonus <= 0);
    }

    private void Buy(GameObject o)
    {
        Service.Get<SignalManager>().buyIAPSignal.Dispatch(new BuyIAPParameter(itemInfo.sku, IapActionSource.Old_BuyGem));
    }

    private string GetTitle(PremiumProductValueInfo value)
    {
        string amount = Utils.NumberFormat(value.instantGem);
        string title = LocalizationText.CHESTSHOP_BUY + " " + amount + " " + LocalizationText.ICON_GEM;
        return title;
    }

    private float GetBonusFactor(PremiumProductValueInfo value)
    {
        // The factor is the first-purchase extra (the constant multiplier minus 1, counted only
        // while a first purchase is available) plus instantGemBonus as a fraction. For example, a
        // multiplier of 2 and a bonus of 10 give 1.1.
        float firstTimeBonusFactor = isFirstPurchaseAvailable ? Service.Get<ConfigManager>().GetConstantConfig().eventFirstPurchaseGemMulValue - 1 : 0;
        return firstTimeBonusFactor + (value.instantGemBonus / 100f);
    }

    private string GetBonusGemString(PremiumProductValueInfo value)
    {
        // The bonus is instantGem times the factor, rounded; for example, 500 gems at a factor of
        // 1.1 show "+550".
        return "+" + Utils.NumberFormat(Mathf.RoundToInt(value.instantGem * GetBonusFactor(value))) + LocalKeys.ICON_GEM;
    }

    private string GetPriceString()
    {
        return Localization.Get(itemInfo.priceLocalizationKey);
    }

    private string GetIconSpriteName(int index)
    {
        return "gem" + index;
    }
}
}
