/*
 * Draws one secret shop tile and handles clicks on it. Show fills the name, icon, quality frame
 * and star for the "SecretScroll" and "SecretEquipment" types, sets the price from gold or else
 * gem, and then applies RefreshItem. RefreshItem dims the tile and disables its collider once the
 * purchase limit is reached. A click opens the type's buy-confirmation popup with the secret shop
 * response signal.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.net.model.send;
using UnityEngine;
using strange.extensions.signal.impl;
using Sfs2X.Entities.Data;
using rot.main.signals;
using rot.net;

namespace rot.main.view
{
    public class SecretShopItemView : MonoBehaviour
    {
        public UILabel itemName;

        public UILabel price;

        public UISprite currency;

        public UISprite icon;

        public UISprite quality;

        public UISprite star;

        public UISprite border;

        public GameObject starBG;
        private ShopItemProductInfo data;

        void Awake()
        {
            UIEventListener.Get(gameObject).onClick += Buy;
        }

        public void Show(ShopItemProductInfo data)
        {
            NGUITools.SetActive(gameObject, true);
            this.data = data;
            // The default border is set first; the scroll case clears it again.
            Utils.SetSpriteName(border, "teamL10");
            switch (data.type)
            {
                case "SecretScroll":
                    // Scrolls show their quantity after the name, hide the star background and
                    // clear the quality frame.
                    itemName.text = Utils.GetScrollFullName(data.configId) + " x" + data.quantity;
                    icon.spriteName = Utils.GetScrollIcon(data.configId, icon);
                    quality.spriteName = string.Empty;
                    Utils.SetSpriteName(border, string.Empty);
                    starBG.SetActive(false);
                    break;
                case "SecretEquipment":
                    // Only the config id goes into the equipment data; the two zero arguments are
                    // passed as they stand.
                    EquipmentData equipment = new EquipmentData(data.configId, 0, 0);
                    itemName.text = Utils.GetEquipmentName(equipment.GetConfigId());
                    icon.spriteName = Utils.GetEquipmentIcon(equipment.GetConfigId(), icon);
                    quality.spriteName = Utils.GetEquipmentQualityBg(equipment.GetConfigId());
                    star.spriteName = Utils.GetEquipmenStarIcon(equipment.GetConfigId());
                    star.MakePixelPerfect();
                    starBG.SetActive(true);
                    break;
            }

            // Gold wins when both prices are positive; when both are zero, the price label and
            // currency sprite keep their previous values.
            if (data.gold > 0)
            {
                currency.spriteName = "gold";
                price.text = "" + data.gold;
            }
            else if (data.gem > 0)
            {
                currency.spriteName = "gem";
                price.text = "" + data.gem;
            }

            RefreshItem();
        }

        /// <summary>
        /// Relies on data set by Show. For example, purchasedCount 3 with maxPurchase 3 makes the
        /// tile half transparent and unclickable; any lower count restores it.
        /// </summary>
        public void RefreshItem()
        {
            if (data.purchasedCount >= data.maxPurchase)
            {
                collider.enabled = false;
                GetComponent<UIWidget>().color = new Color(1, 1, 1, 0.5f);
            }
            else
            {
                collider.enabled = true;
                GetComponent<UIWidget>().color = Color.white;
            }
        }

        void Buy(GameObject o)
        {
            // Types other than the two handled cases open no popup.
            switch (data.type)
            {
                case "SecretScroll":
                    Service.Get<SignalManager>().showCombineScrollBuyConfirmPopupSignal.Dispatch(data, Service.Get<SignalManager>().onSecretShopBuyRespondSignal);
                    break;
                case "SecretEquipment":
                    Service.Get<SignalManager>().showEquipmentBuyConfirmPopupSignal.Dispatch(data, Service.Get<SignalManager>().onSecretShopBuyRespondSignal);
                    break;
            }
        }
    }
}
