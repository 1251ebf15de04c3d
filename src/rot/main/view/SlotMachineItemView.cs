/*
 * Displays one roulette cell or reward strip entry. Show either locks the cell for a null reward,
 * or turns the reward config into an ItemInfo and draws its icon, quality background, quantity
 * label and stars according to the item type. The popup queries the state kept here: IsAvailable
 * for Roll's skipping, GetID for the target lookup, GetPosition for the marker, and GetItemData
 * for the gift popup. Reset tweens animate the cell swap during a roulette reset.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
    public class SlotMachineItemView : MonoBehaviour
    {
        /// <summary>
        /// Only Claimed changes behaviour; None and Current both count as available and show
        /// content.
        /// </summary>
        public enum State
        {
            None,
            Current,
            Claimed
        }

        public UISprite icon;
        public UISprite quality;
        public UISprite star;
        public UILabel label;
        public GameObject starContainer;
        public GameObject contentContainer;
        public GameObject lockContainer;
        public GameObject resetContainer;

        /// <summary>
        /// The sprite on this object itself, used as the cell border.
        /// </summary>
        private UISprite border;
        private int slotID;
        private ItemInfo itemData;
        private State curState;
        /// <summary>
        /// The parent slot's local position, cached on each non-null Show; the popup places the
        /// marker there.
        /// </summary>
        private Vector3 pos;
        private UITweener[] resetTweens;

        private void Awake()
        {
            border = gameObject.GetComponent<UISprite>();

            // resetContainer is optional, so cells without one skip the tween lookup. Reset and
            // GetResetDuration must then not be called on them.
            if (resetContainer != null)
            {
                resetTweens = Utils.GetTweens(resetContainer);
            }
        }

        public void Show(SlotMachineRewardInfo data)
        {
            // Null locks the cell but keeps slotID, pos and itemData from the last reward shown.
            if (data == null)
            {
                SetState(State.Claimed);
                return;
            }

            SetState(State.None);
            pos = transform.parent.localPosition;
            slotID = data.id;
            itemData = new ItemInfo();
            // The type string is matched to ItemInfo.Type ignoring case, e.g. "gold" gives Gold.
            // Enum.Parse throws ArgumentException for a name with no match.
            itemData.type = (ItemInfo.Type)System.Enum.Parse(typeof(ItemInfo.Type), data.type, true);
            itemData.configId = data.configId.ToString();
            itemData.quantity = data.quantity;
            ShowData(itemData, data.grade);
        }

        public void Select()
        {
            SetState(State.Current);
        }

        public bool IsAvailable()
        {
            return curState != State.Claimed;
        }

        public int GetID()
        {
            return slotID;
        }

        public Vector3 GetPosition()
        {
            return pos;
        }

        public ItemInfo GetItemData()
        {
            return itemData;
        }

        public void Reset(bool value)
        {
            Utils.PlayTweens(resetTweens, value, false);
        }

        /// <summary>
        /// The first reset tween's duration stands for the whole reset; the popup waits half of it
        /// between slot pairs.
        /// </summary>
        public float GetResetDuration()
        {
            return resetTweens[0].duration;
        }

        private void SetState(State state)
        {
            curState = state;

            switch (curState)
            {
                case State.Claimed:
                    NGUITools.SetActive(lockContainer, true);
                    NGUITools.SetActive(contentContainer, false);
                    ShowDefaultBorder();
                    break;
                default:
                    NGUITools.SetActive(lockContainer, false);
                    NGUITools.SetActive(contentContainer, true);
                    break;
            }
        }

        /// <summary>
        /// Starts from defaults on every call: default border, grade-based background, quantity
        /// label, no stars and a 68 px icon. Size, stars, border and label set for one type
        /// therefore don't carry over to the next.
        /// </summary>
        private void ShowData(ItemInfo data, int grade)
        {
            ShowDefaultBorder();
            quality.spriteName = Utils.GetQualityBg(grade, quality);
            // Quantity 1 shows no number; 2500 shows Utils.NumberFormat(2500).
            label.text = data.quantity > 1 ? Utils.NumberFormat(data.quantity) : string.Empty;
            NGUITools.SetActive(starContainer, false);
            icon.width = 68;
            icon.height = 68;

            switch (data.type)
            {
                case ItemInfo.Type.Gem:
                    icon.spriteName = Utils.GetGemPackIcon(icon);
                    break;
                case ItemInfo.Type.ScenarioKey:
                    icon.spriteName = Utils.GetDungeonKeyIcon(icon);
                    icon.width = 80;
                    icon.height = 80;
                    break;
                case ItemInfo.Type.Gold:
                    icon.spriteName = Utils.GetGoldPackIcon(icon);
                    break;
                case ItemInfo.Type.Hero:
                    HeroAdvanceStats heroAdvanceStatsHero =
                        Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(data.GetConfigId());
                    // Hero stars come from the advance stats grade, not from the reward's grade.
                    NGUITools.SetActive(starContainer, true);
                    star.spriteName = Utils.GetStarIcon(heroAdvanceStatsHero.grade);
                    star.MakePixelPerfect();
                    icon.spriteName = Utils.GetHeroIcon(heroAdvanceStatsHero, icon);
                    break;
                case ItemInfo.Type.Equipment:
                    EquipmentData equip = data.GetEquipmentData();
                    // Equipment replaces the grade-based background with one taken from its own
                    // config id.
                    quality.spriteName = Utils.GetEquipmentQualityBg(equip.GetConfigId(), quality);
                    NGUITools.SetActive(starContainer, true);
                    star.spriteName = Utils.GetEquipmenStarIcon(equip.GetConfigId());
                    star.MakePixelPerfect();
                    icon.spriteName = Utils.GetEquipmentIcon(equip.GetConfigId(), icon);
                    break;
                case ItemInfo.Type.SocketGem:
                    GemStats gemStats =
                        Service.Get<ConfigManager>().GetGemConfig().GetGemStats(data.GetConfigId());
                    NGUITools.SetActive(starContainer, true);
                    star.spriteName = Utils.GetStarIcon(gemStats.grade);
                    star.MakePixelPerfect();
                    icon.spriteName = Utils.GetSocketGemIcon(gemStats, icon);
                    break;
                case ItemInfo.Type.RaidTicket:
                    icon.spriteName = Utils.GetRaidTicketIcon(icon);
                    break;
                case ItemInfo.Type.RandomCoupon:
                    RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
                    CouponInfo couponInfo = randomCouponConfig.GetCouponInfoById(data.GetConfigId());
                    icon.spriteName = Utils.GetCouponIcon(couponInfo, icon);
                    // Coupons and selectors show a name in place of the quantity.
                    label.text = Utils.GetRandomCouponName(data.GetConfigId());
                    break;
                case ItemInfo.Type.RewardSelector:
                    RewardSelectorConfig rewardSelectorConfig = Service.Get<ConfigManager>().GetRewardSelectorConfig();
                    RewardSelectorInfo rewardSelectorInfo = rewardSelectorConfig.GetSelector(data.GetConfigId());
                    label.text = Utils.GetRewardSelectorName(rewardSelectorInfo);
                    icon.spriteName = Utils.GetRewardSelectorIcon(rewardSelectorInfo, icon);
                    break;
                case ItemInfo.Type.Scroll:
                    icon.spriteName = Utils.GetScrollIcon(data.GetConfigId(), icon);
                    // Scrolls show the quantity even when it is 1 and clear both the quality and
                    // border sprites. The next ShowData call or the Claimed state restores the
                    // border.
                    label.text = Utils.NumberFormat(data.quantity);
                    quality.spriteName = string.Empty;
                    Utils.SetSpriteName(border, string.Empty);
                    break;
                case ItemInfo.Type.Clover:
                    icon.spriteName = Utils.GetCloverIcon(icon);
                    break;
                case ItemInfo.Type.Gp:
                    icon.spriteName = Utils.GetGPIcon(icon);
                    break;
                case ItemInfo.Type.Cp:
                    icon.spriteName = Utils.GetCPIcon(icon);
                    break;
                case ItemInfo.Type.ArenaKey:
                    icon.spriteName = Utils.GetArenaKeyIcon(icon);
                    break;
                case ItemInfo.Type.TowerKey:
                    icon.spriteName = Utils.GetTowerKeyIcon(icon);
                    break;
                case ItemInfo.Type.DefensePoint:
                    icon.spriteName = Utils.GetDefensePointIcon(icon);
                    break;
            }
        }

        private void ShowDefaultBorder()
        {
            Utils.SetSpriteName(border, "bg_30");
        }
    }
}
