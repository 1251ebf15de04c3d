using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.net;

// The shops' state for the player: the secret shop's offer and when it opened (UTC seconds), and
// how many of each merchant product may still be bought today.
public class ShopGeneralData
{
    public List<int> secretShopProductIDs = new List<int>();
    public long secretShopOpenTime;

    public long GetSecretShopOpenTime()
    {
        return secretShopOpenTime;
    }

    /// <summary>Takes the purchases the server sent with a shop reply.</summary>
    public void UpdateDefenseShopData(ShopData shopData)
    {
        Service.Get<UserData>().shopData = shopData;
        UpdateMerchantShopBaseOnVipLevel();
    }

    /// <summary>
    /// Each merchant product may be bought its configured number of times a day; what the player
    /// bought today (the shop data) is taken off.
    /// </summary>
    public void UpdateMerchantShopBaseOnVipLevel()
    {
        UserData user = Service.Get<UserData>();
        ConfigManager config = Service.Get<ConfigManager>();
        foreach (MerchantInfos info in config.GetShopConfig().merchantData.Values)
        {
            info.actualMaxNumOfPurchase = info.maxNumOfPurchase;
            info.numOfPurchaseLeft = info.maxNumOfPurchase - Bought(user, info.itemId);
        }
        foreach (ShopMerchantProducts product in config.GetShopMerchantConfig().merchantProducts.Values)
        {
            product.actualMaxNumOfPurchase = product.maxPurchase;
            product.numOfPurchaseLeft = product.maxPurchase - Bought(user, product.id);
        }
    }

    private static int Bought(UserData user, int itemId)
    {
        if (user.shopData == null) return 0;
        foreach (BoughtProductData bought in user.shopData.boughtProductDatas)
        {
            if (bought.itemId == itemId) return bought.purchasedCount;
        }
        return 0;
    }
}
