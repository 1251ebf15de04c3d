/*
 * Shows one chest-shop product card: title, price, currency, background, icon, free-draw cooldown,
 * bonus item, description, tutorial anchor and a one-time shine effect. Show fills all of these
 * from the product info, and Update calls Show again every DELAY seconds so the cooldown text
 * keeps counting. Refresh re-shows the card with the product info returned by GetProductInfo and
 * repositions the parent table. Clicking the buy button records the response signal and the
 * product id on WaitResponseShopData, then dispatches the buy request.
 */
using drataTo.Utils.Core;
using rot.command.Network.receive;
using rot.config;
using rot.main.telvodexager;
using rot.main.shopsignals;
using rot.net.model;
using rot.net.model.send;
using Sfs2X.Entities.Data;
using UnityEngine;
using rot.net;

namespace rot.main.view
{
    public class NewDrawShopCardView : ShopChestSecondCardView
    {
        /// <summary>
        /// Seconds between the automatic re-renders run by Update.
        /// </summary>
        private const float DELAY = 1f;

        public UILabel lbTitle;

        public UILabel lbPrice;

        public UILabel lbGuarantee;

        public UILabel lbCD;

        public UILabel lbDetail;

        public UILabel[] lbDescs;

        public UISprite icon;

        public UISprite iconCurrency;

        public UISprite bg;

        public ItemInfoDisplayView bonusView;

        public GameObject btnBuy;

        public GameObject objFreeDraw;

        public GameObject objCD;

        public GameObject bonusContainer;

        public GameObject noBonusContainer;

        public GameObject[] descObjects;

        private TutAnchorView tutAnchorView;

        /// <summary>
        /// The shine effect is added at most once per card instance.
        /// </summary>
        private bool initedFx = false;

        /// <summary>
        /// Countdown to the next re-render; Show resets it to DELAY.
        /// </summary>
        private float time = DELAY;

        private void Awake()
        {
            UIEventListener.Get(btnBuy).onClick += Buy;
        }

        public override void Show(ShopChestSecondItemProductInfo productInfo)
        {
            base.Show(productInfo);
            // The cooldown is computed once so that the price text and the free-draw widgets
            // agree.
            var freeCd = GetFreeCd();
            lbTitle.text = Localization.Get(productInfo.name);
            lbGuarantee.text = Localization.Get(productInfo.name + "_DESC");
            lbDetail.text = Localization.Get(productInfo.name + "_DETAIL");
            lbPrice.text = GetPrice(freeCd);
            bg.spriteName = GetBgSprite();
            icon.spriteName = GetIconSprite();
            icon.MakePixelPerfect();
            iconCurrency.spriteName = GetIconCurrency();
            iconCurrency.MakePixelPerfect();
            ShowFree(freeCd);
            ShowBonus();
            for (int i = 0; i < lbDescs.Length; i++)
            {
                lbDescs[i].text = GetDesc();
            }
            for (int i = 0; i < descObjects.Length; i++)
            {
                // Only the description object whose index equals the sale type's integer value
                // stays active.
                NGUITools.SetActive(descObjects[i], i == ((int)productInfo.saleType));
            }
            InitWithTutorial();
            // Must run after ShowBonus, because GetFxPath reads the bonus containers' active
            // state.
            InitFx();
            // Resetting here makes Update's re-render loop repeat every DELAY seconds.
            time = DELAY;
        }

        public void Refresh()
        {
            Show(GetProductInfo());
            // Requires the card's parent to carry a UITable.
            gameObject.transform.parent.GetComponent<UITable>().Reposition();
        }

        /// <summary>
        /// The tutorial anchor is added to the buy button only once; later calls only change its
        /// type. Cards that match neither tutorial product get no anchor.
        /// </summary>
        private void InitWithTutorial()
        {
            bool isShopFirstItem = productInfo.id ==
                                   Service.Get<ConfigManager>().GetConstantConfig().GetTutorialShopProductId();
            bool isShopEquipmentItem = productInfo.id ==
                                       Service.Get<ConfigManager>().GetConstantConfig().GetTutEquipmentShopProductId();
            if (isShopFirstItem || isShopEquipmentItem)
            {
                if (tutAnchorView == null)
                {
                    tutAnchorView = btnBuy.AddComponent<TutAnchorView>();
                }
                tutAnchorView.type = isShopFirstItem ? TutAnchorObject.NEW_USER_SHOP_ITEM : TutAnchorObject.NEW_USER_SHOP_EQUIP;
            }
        }

        private void InitFx()
        {
            if(initedFx)
                return;
            initedFx = true;
            // initedFx is set before this check, so a card first shown with a non-zero sale type
            // never gets the effect.
            if(((int)productInfo.saleType) != 0)
                return;
            NGUITools.AddChild(bg.gameObject, Resources.Load(GetFxPath()) as GameObject);
            NGUITools.SetChildLayer(bg.transform, bg.gameObject.layer);
        }

        private string GetDesc()
        {
            return Localization.Get(productInfo.name + "_DESC");
        }

        private string GetDescBg()
        {
            string result = null;

            return result;
        }

        /// <summary>
        /// Builds the icon name from the tab, the star count and the sale type; for example, HERO,
        /// 5 stars and NORMAL give "hero5_x", while an equipment tab with a non-normal sale gives
        /// "item5". Other tabs add no prefix.
        /// </summary>
        private string GetIconSprite()
        {
            string result = string.Empty;
            switch (productInfo.tab)
            {
                    case ShopChestSecondTabType.HERO:
                        result += "hero";
                        break;
                    case ShopChestSecondTabType.EQUIPMENT:
                        result += "item";
                        break;
            }
            result += ((int) productInfo.maxStar);
            if (((int) productInfo.saleType) == ((int) ShopChestSecondSaleType.NORMAL))
            {
                result += "_x";
            }

            return result;
        }

        private string GetBgSprite()
        {
            // For example, bgType 2 gives "Khung2".
            return "Khung" + productInfo.bgType;
        }

        /// <summary>
        /// A free-draw product whose cooldown has run out (0 or less) shows "0". Otherwise the gem
        /// price is used if positive, then the clover price; with neither, the text is empty.
        /// </summary>
        private string GetPrice(long freeCd)
        {
            string result = string.Empty;
            bool isFree = false;
            if (productInfo.saleType == ShopChestSecondSaleType.FREEDRAW && freeCd <= 0)
            {
                isFree = true;
            }
            if (productInfo.gem > 0)
            {
                result += (isFree ? 0 : productInfo.gem) + "";
            }
            else if (productInfo.clover > 0)
            {
                result += (isFree ? 0 : productInfo.clover) + "";
            }
            return result;
        }

        /// <summary>
        /// Gem takes precedence over clover, and gold is the fallback when both are zero.
        /// </summary>
        private string GetIconCurrency()
        {
            if (productInfo.gem > 0)
            {
                return "gem";
            }
            else if (productInfo.clover > 0)
            {
                return "icon_clover";
            }
            return "icon_gold";
        }

        /// <summary>
        /// Returns the time left before the next free draw: last reset plus resetTime times 60,
        /// minus the current UTC time. For example, a reset at 1000 with resetTime 30 and a current
        /// time of 2000 gives 800. The result is negative once that time has passed, and 0 when
        /// there is no trial data or trial info.
        /// </summary>
        private long GetFreeCd()
        {
            TrialItemData data = Service.Get<UserData>().shopData.GetTrialItemData(productInfo.id);
            ShopFreeTrialInfo info = Service.Get<ConfigManager>().GetShopConfig().GetShopFreeTrialInfo(productInfo.freeTrial);
            if (data != null && info != null)
            {
                return (long.Parse(data.lastTimeReset) + info.resetTime * 60) - Utils.GetCurrentTimeUTC();
            }
            return 0;
        }

        /// <summary>
        /// A positive cooldown shows the localized "_FREE" template filled with the remaining time;
        /// zero or less shows the free-draw object instead.
        /// </summary>
        private void ShowFree(long freeCd)
        {
            if (freeCd > 0)
            {
                NGUITools.SetActive(objFreeDraw, false);
                NGUITools.SetActive(objCD, true);
                lbCD.text = string.Format(Localization.Get(productInfo.name + "_FREE"), Utils.LongTimeToString(freeCd, 2, 0, true));
            }
            else
            {
                NGUITools.SetActive(objFreeDraw, true);
                NGUITools.SetActive(objCD, false);
            }
        }

        /// <summary>
        /// A bonus is shown only when it exists and both its quantity and configId are positive.
        /// Its type string is parsed by enum name, and Enum.Parse throws for a name that
        /// ItemInfo.Type does not define.
        /// </summary>
        private void ShowBonus()
        {
            ShopChestSecondBonusInfo bonus = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetBonus(productInfo.id);
            if (bonus != null && bonus.quantity > 0 && bonus.configId > 0)
            {
                ItemInfo itemInfo = new ItemInfo();
                itemInfo.configId = bonus.configId.ToString();
                itemInfo.quantity = bonus.quantity;
                itemInfo.type = (ItemInfo.Type) ((int) System.Enum.Parse(typeof(ItemInfo.Type), bonus.type));
                NGUITools.SetActive(bonusContainer, true);
                NGUITools.SetActive(noBonusContainer, false);
                bonusView.Show(itemInfo);
            }
            else
            {
                NGUITools.SetActive(bonusContainer, false);
                NGUITools.SetActive(noBonusContainer, true);
            }
        }

        private string GetFxPath()
        {
            // The effect variant depends on whether this card has a bonus, as set by ShowBonus.
            if (noBonusContainer.activeSelf)
            {
                return "Effect/Effect_UI/Misc/ShopFx/Item_Fx/item_cardShineFx 2";
            }
            return "Effect/Effect_UI/Misc/ShopFx/Item_Fx/item_cardShineFx 1";
        }

        /// <summary>
        /// The response signal and the product id are stored on the shared WaitResponseShopData
        /// before the request is sent, and feature tracking is set to the chest shop.
        /// </summary>
        private void Buy(GameObject o)
        {
            WaitResponseShopData.Instance.signal = Service.Get<SignalManager>().chestShopBuyRespondSignal;
            WaitResponseShopData.Instance.cookie = productInfo.id;
            Service.Get<GameStaticData>().currentFeatureTracking = Reasons.SHOP_CHEST;
            Service.Get<SignalManager>().sendBuyItemSignal.Dispatch(new SendBuyItem(productInfo.id, string.Empty));
        }

        void Update()
        {
            // Counts down only while a product is set; when the timer runs out, Show re-renders
            // the card and restarts it.
            if (time > 0 && productInfo != null)
            {
                time -= Time.deltaTime;
                if(time <= 0) Show(productInfo);
            }
        }
    }
}
