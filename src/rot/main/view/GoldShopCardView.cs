/*
 * Card for one gold bundle bought with gems in the merchant shop. Show lets the base card take the
 * product, looks up the product's gold bundle, and fills the title, bonus, gem price and icon. Buy
 * registers the gold-shop response signal and the product id as cookie in WaitResponseShopData,
 * then sends the buy request.
 */
using drataTo.Utils.Core;
using rot.command;
using rot.config;
using rot.main.telvodexager;
using rot.net.model.send;
using UnityEngine;

namespace rot.main.view
{
public class GoldShopCardView : ShopChestSecondCardView
{
    public UILabel lbTitle;
    public UILabel lbPrice;
    public UILabel lbBonusTitle;
    public UILabel lbBonus;
    public UILabel lbNoBonus;
    public UISprite icon;
    public GameObject buyBtn;
    public GameObject objBonus;
    public GameObject noBonusContainer;

    private ShopChestSecondGoldBundleValue bundleValue;


    private void Awake()
    {
        UIEventListener.Get(buyBtn).onClick += Buy;
    }

    public override void Show(ShopChestSecondItemProductInfo productInfo, int index)
    {
        base.Show(productInfo, index);

        // bundleValue is the config's gold bundle for this product id, and every text helper below
        // reads from it.
        bundleValue = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetGoldBundle(productInfo.id);
        lbTitle.text = GetTitle();
        lbBonus.text = GetBonus();
        lbPrice.text = GetPriceString();
        icon.spriteName = GetIconSpriteName(index);
        icon.MakePixelPerfect();

        lbBonusTitle.text = LocalizationText.BONUS_TITLE;

        lbNoBonus.text = Localization.Get("SHOP_GOLD_" + productInfo.id);

        NGUITools.SetActive(objBonus, bundleValue.bonus > 0);
        NGUITools.SetActive(noBonusContainer, bundleValue.bonus <= 0);
    }

    private void Buy(GameObject o)
    {
        // The response signal, the cookie and the tracking reason are all set before the buy
        // request is dispatched.
        WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().onGoldShopBuyRespondSignal;
        WaitResponseShopData.Instance.cookie = productInfo.id;
        Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_MERCHANT_GOLD_MOUNTAIN;
        Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem (productInfo.id));
    }

    private string GetTitle()
    {
        return LocalizationText.CHESTSHOP_BUY + " " + Utils.NumberFormat(bundleValue.baseGold) + " " + LocalizationText.ICON_GOLD;
    }

    private string GetBonus()
    {
        // The bonus is baseGold times the bonus percent, rounded; for example, 10000 gold at 15
        // shows "+1500".
        return "+" + Utils.NumberFormat(Mathf.RoundToInt((float)bundleValue.baseGold * (float)bundleValue.bonus / 100f)) + LocalKeys.ICON_GOLD;
    }

    private string GetPriceString()
    {
        return Utils.NumberFormat(productInfo.gem) + "icon_gem";
    }

    private string GetIconSpriteName(int index)
    {
        // The index is 0-based here, so index 0 uses the sprite gold1.
        return "gold" + (index + 1);
    }
}
}
