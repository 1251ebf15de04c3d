/*
 * Shows one entry of the Halloween exchange shop and tracks locally how many times its group has
 * been exchanged. The group id comes from data.gem and sets the group's exchange limit, the
 * material cost shown as the price, and the exchange request. Show fills the visuals by product
 * name, then sets the price and the enabled state. A click hands this view to the container's
 * check popup, and Buy checks the material and sends the exchange for the group.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.releaseNewHero;
using rot.net.model;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using strange.extensions.context.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace rot.main.view
{
    public class HalloweenItemView : MonoBehaviour
    {
        public UILabel itemName;
        public UILabel price;

        public UISprite icon;
        public UISprite quality;
        public UISprite star;
        public UISprite currency;
        public UISprite border;
        public GameObject starBG;

        public ShopItemProductInfo data;
        private Signal<ISFSObject> signal;
        private ItemInfo.Type productType;

        public HalloweenShopContainer container;
        private static Dictionary<string, int> avs;

        /// <summary>
        /// These are prefixes for PlayerPrefs keys. exchangeKey plus the group id holds that
        /// group's exchange count, and saveKey stores the group id last sent for exchange.
        /// </summary>
        private string exchangeKey = "LOCAL_HALLOWEEN_EXCHANGE_";
        private string saveKey = "LOCAL_HALLOWEEN_NOWEXCHANGE_";

        private int GroupId { get { return data.gem; } }
        public int MaxExchangeQuantity { get{
            // The table is indexed by GroupId - 1, so only groups 1 to 8 are valid and any other
            // group throws; for example, group 2 maps to 20. A value of 0 is treated as no limit,
            // because RefreshItem and DisplayCurrencyAndPrice skip the limit for it.
            int[] maxList = {0,20,10,5,2,1,2,1};
            return maxList[GroupId - 1];
            }}


        private void Awake()
        {
            UIEventListener.Get(gameObject).onClick += panelOnclick;
        }

        public void Show(ShopItemProductInfo data, Signal<ISFSObject> signal)
        {
            NGUITools.SetActive(gameObject, true);

            this.data = data;
            this.signal = signal;
            // Enum.Parse throws if the configured group name is not an ItemInfo.Type member.
            productType = (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), Service.Get<ConfigManager>().GetShopConfig().GetProductTypeByName(data.type).group);

            // The border is reset to the default each time, because the Scroll case overrides it.
            Utils.SetSpriteName(border, "bg_30");

            // Names other than these four leave the previous texts and sprites in place.
            switch (data.name)
            {
                case "Hero":
                    HeroData heroData = new HeroData(data.configId, 1, 0);
                    itemName.text = Utils.GetHeroFullName(heroData.HeroAdvanceStats);
                    icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, icon);
                    quality.spriteName = Utils.GetHeroQualityBg(heroData.grade, quality);
                    star.spriteName = Utils.GetStarIcon(heroData.grade);
                    star.MakePixelPerfect();
                    starBG.SetActive(true);
                    break;
                case "Scroll":
                    itemName.text = Utils.GetScrollFullName(data.configId) + " x" + data.quantity;
                    icon.spriteName = Utils.GetScrollIcon(data.configId, icon);
                    quality.spriteName = "s";
                    Utils.SetSpriteName(border, "s");
                    starBG.SetActive(false);
                    break;
                case "RaidTicket":
                    icon.spriteName = Utils.GetRaidTicketIcon(icon);
                    itemName.text = LocalizationText.RAID_TICKET + " x" + data.quantity;
                    starBG.SetActive(false);
                    break;
                case "RandomCoupon":
                    CouponInfo coupon = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(data.configId);
                    itemName.text = Localization.Get(coupon.explain);
                    icon.spriteName = Utils.GetCouponIcon(coupon, icon);
                    quality.spriteName = Utils.GetCouponBg(coupon.MaxStar(), quality);
                    starBG.SetActive(false);
                    break;
            }

            DisplayCurrencyAndPrice();
            RefreshItem();
        }

        public void RefreshItem()
        {
            int count = PlayerPrefs.GetInt(exchangeKey + GroupId, 0);
            // A limited group that has reached its count loses its collider and is drawn at half
            // alpha. Any other group is re-enabled at full alpha.
            if (MaxExchangeQuantity != 0 && count >= MaxExchangeQuantity)
            {
                collider.enabled = false;
                this.GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 0.5f);
            }
            else
            {
                collider.enabled = true;
                this.GetComponent<UIWidget>().color = new Color(1f, 1f, 1f, 1);
            }

        }

        private void DisplayCurrencyAndPrice()
        {
            string priceString = Service.Get<ReleaseNewHeroTelvoDexager>().GetMaterialAmountRequireToExchangeByGroupId(GroupId).ToString();
            string imageName = string.Empty;
            int count = PlayerPrefs.GetInt(exchangeKey + GroupId, 0);
            if (MaxExchangeQuantity != 0)
            {
                // Limited groups also show how many exchanges remain; for example, a limit of 5
                // with 2 done shows 3.
                price.text = priceString + " (" + string.Format(LocalizationText.SLOT_MACHINE_RESET_REMAIN, MaxExchangeQuantity - count) + ")";
            } else {
                price.text = priceString;
            }
        }


        private void panelOnclick(GameObject o)
        {
            DLog.Log("Halloween panelOnclick");
			container.ShowCheckPopup(this);
        }

        public void Buy()
        {
            DLog.Log("Halloween Buy");
            int materialId = 3;
            int materialQuantity = Service.Get<ReleaseNewHeroTelvoDexager>().GetMaterialQuantity(materialId);

            int needMaterialAmount = Service.Get<ReleaseNewHeroTelvoDexager>().GetMaterialAmountRequireToExchangeByGroupId(GroupId);
            // If there is not enough material, an error popup is shown and nothing is sent.
            if (materialQuantity < needMaterialAmount)
            {
                DLog.Log("[ Halloween ERROR ] now = " + materialQuantity + " , need amount = " + needMaterialAmount);
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get("INVALID_BUNDLE"), LocalizationText.OK));
                return;
            }

            // The group id is saved before the exchange signal is dispatched.
            PlayerPrefs.SetInt(saveKey, GroupId);
            Service.Get<ReleaseNewHeroSignalManager>().sendExchangeReleaseNewHeroesRewardsSignal.Dispatch(GroupId);
        }

    }
}
