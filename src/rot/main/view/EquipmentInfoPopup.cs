/*
 * Fills one equipment detail pane: name and type labels coloured by quality, the icon with its
 * first gem, ownership and wearer, main and bonus stats with optional comparison results, and gem
 * socket text. Show(EquipmentCollectData) stores the collect entry and its id and initialises the
 * action buttons. It then delegates to Show(EquipmentData), which runs the display steps in turn.
 * Closing through Hide fires every delegate in OnCloseEvent.
 */
using UnityEngine;
using rot.main.telvodexager;
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.view
{
    public class EquipmentInfoPopup : BasePopup {
        public UILabel nameLb, typeLb, lb_enhancePercent, lb_enhanceLv;
        public UISprite bg, icon, star;
        public GameObject close;
        public UILabel lb_itemquipped;
        public UISprite user_quality;
        public UISprite user_icon;
        public GameObject wg_inuse;
        public UISprite gemIcon;
        public UILabel gemLb;
        public GameObject gemSlot;
        public UIProgressBar progressBar;
        public UIWidget statContainer;

        private EquipmentInfoButtonView[] buttonViews;
        private EquipmentInfoButtonType[] buttonTypes;
        private EquipmentStatContainer equipmentStatContainer;
        private UITable table;

        /// <summary>
        /// Set only by Show(EquipmentCollectData); calling Show(EquipmentData) alone leaves the
        /// previous id in place.
        /// </summary>
        private int collectID;
        private EquipmentCollectData equipmentCollectData;

        [HideInInspector]
        public List<EventDelegate> OnCloseEvent = new List<EventDelegate>();

        protected override void Awake()
        {
            base.Awake();
            equipmentStatContainer = Utils.InstantiateEquipmentStatContainer(statContainer);
            // Passing true includes inactive children, so hidden buttons are initialised too.
            buttonViews = GetComponentsInChildren<EquipmentInfoButtonView>(true);
            table = GetComponentInChildren<UITable>();
            // The close object is optional; without it no click handler is attached.
            if( close )
            UIEventListener.Get(close).onClick += Hide;
        }

        public void Show(EquipmentCollectData equipmentCollectData, int[] comparer = null )
        {
            NGUITools.SetActive(gameObject, true);
            // Stored before InitButton, which hands it to each button view.
            this.equipmentCollectData = equipmentCollectData;
            InitButton();

            EquipmentData data = this.equipmentCollectData.GetEquipmentData();
            this.collectID = data.collectID;
            Show(data, comparer);
        }

        private void InitButton()
        {
            for (int i = 0; i < buttonViews.Length; ++i)
                buttonViews[i].Init( this.equipmentCollectData);
        }

        public void Show(EquipmentData data, int[] comparer = null)
        {
            nameLb.text = Utils.GetEquipmentName(data.GetConfigId());
            typeLb.text = Utils.GetEquipmentType(data.GetConfigId());
            TextFormatData format = Utils.GetEquipmentNameFormatData(data.GetQuality());
            Utils.ShowText(nameLb, format, nameLb.text);

            // Passes the first gem's id, or -1 when the first slot is empty.
            InventoryTools.ShowEquipment(data, data.GetGem(0) != null ? data.GetGem(0).GetID() : -1,
                lb_enhanceLv, bg, icon, star, gemIcon);

            CheckStatus(data);
            ShowStats(data, comparer);
            CheckEnhance(data);
            CheckSocket(data);
        }

        private void CheckStatus(EquipmentData data)
        {
            UserCollectData collectData = Service.Get<UserCollectData>();
            EquipmentCollectData eCollect = collectData.GetEquipmentCollectData(data.collectID);
            bool hasCollect = (eCollect != null);

            bool isUse = false;

            if (eCollect != null)
            {
                // A value of -1 from GetCurrentHeroUse means no hero wears the item.
                isUse = (eCollect.GetCurrentHeroUse() != -1);
            }

            if (hasCollect && isUse)
            {
                HeroData heroData = collectData.GetHeroCollectData(eCollect.GetCurrentHeroUse()).GetHeroData();
                user_quality.spriteName = Utils.GetHeroQualityBg(heroData.HeroAdvanceStats.grade);
                user_icon.spriteName = Utils.GetHeroIcon(heroData.HeroAdvanceStats, user_icon);

            }
            lb_itemquipped.text = LocalizationText.ITEM_BOUND_WHEN_EQUIPPED;
            // At most one of the two widgets shows. The wearer widget appears when the item is
            // collected and worn, and the bound-when-equipped label when it is collected and free.
            // An uncollected item shows neither.
            NGUITools.SetActive(wg_inuse, hasCollect && isUse);
            NGUITools.SetActive(lb_itemquipped.gameObject, hasCollect && !isUse);
        }

        void CheckEnhance(EquipmentData equipmentData)
        {
            UserCollectData collectData = Service.Get<UserCollectData>();
            // Only hides the progress bar, which is an optional field.
            if (progressBar)
                NGUITools.SetActive(progressBar.gameObject, false);
        }

        void CheckSocket(EquipmentData equipmentData)
        {
            // gemSlot and gemLb are optional. A missing gemSlot ends the update before anything
            // changes, and a missing gemLb ends it after the slot visibility is set.
            if (gemSlot == null)
                return;


            bool hasSocket = equipmentData.HasSocket();
            NGUITools.SetActive(gemSlot, hasSocket);

            if (gemLb == null)
                return;


            NGUITools.SetActive(gemLb.gameObject, hasSocket);

            if (hasSocket)
            {
                GemData gemData = equipmentData.GetGem(0);
                if (gemData == null)
                {
                    gemLb.text = LocalizationText.SOCKET_AVAILABLE;
                }
                else
                {
                    gemLb.text = string.Format(LocalizationText.SOCKET_AVAILABLE_ADDED, Utils.GetSocketGemName(gemData.stats));
                }
            }
        }

        void ShowStats(EquipmentData data, int[] comparer = null)
        {
            // Only the first main stat property is shown as the basic stat.
            EquipmentPropertyInfo basicPropertyInfo = EquipmentTools.GetPropertiesInfo(data.GetMainStatConfig())[0];
            if( data.enhanceLv > 0)
            {
                EquipmentEnhanceStats info = Service.Get<ConfigManager>().GetEquipmentEnhanceConfig().
                    GetEquipmentEnhanceStats(data.enhanceLv, data.GetGrade());
                // The enhance bonus is truncated to an int; value 200 with gainStats 15 gives
                // extraValue 30.
                basicPropertyInfo.extraValue = (int)(basicPropertyInfo.value * (info.gainStats / 100f));
            }

            // Outside the enhance view, a socketed gem takes the extra slot. The enhance bonus is
            // folded into value (200 becomes 230), and extraValue becomes the gem's first stat.
            if (Service.Get<EquipmentTelvoDexager>().GetEquipmentInventoryState() != EquipmentInventoryState.ENHANCE &&
                data.GetGem(0) != null)
            {
                basicPropertyInfo.value += basicPropertyInfo.extraValue;
                EquipmentPropertyInfo socketInfo = EquipmentTools.GetPropertiesInfo(data.GetGem(0).stats)[0];
                basicPropertyInfo.extraValue = socketInfo.value;
            }

            EquipmentPropertyInfo[] infos = EquipmentTools.GetPropertiesInfo(data.GetBonusStatConfig());
            infos = EquipmentTools.SortPropertyInfo(infos, data.GetConfigId().GetBonusStats());

            List<EquipmentPropertyInfo> infoList = new List<EquipmentPropertyInfo>();
            // The basic stat goes first, so comparer index 0 lines up with the basic-stat entry
            // that EquipmentComparerPopup computes.
            infoList.Add(basicPropertyInfo);
            infoList.AddRange(infos);
            equipmentStatContainer.Show(infoList.ToArray(), comparer);
        }


        /// <summary>
        /// Returns 0 for a null array or an index past its end.
        /// </summary>
        private int GetComparer(int[] comparer, int index)
        {
            if (comparer != null && index < comparer.Length)
                return comparer[index];
            return 0;
        }

        /// <summary>
        /// Wraps Hide in the click handler signature used by the close button.
        /// </summary>
        public void Hide(GameObject obj)
        {
            Hide();
        }

        protected override MethodClickAndroidBack MethodClickAndroidBack()
        {
            return global::MethodClickAndroidBack.Back;
        }
        public override void Hide()
        {
            base.Hide();
            // Runs every registered close delegate after the base hide, on each Hide call.
            EventDelegate.Execute(OnCloseEvent);
        }

        internal int GetCollectID()
        {
            return this.collectID;
        }
    }
}
