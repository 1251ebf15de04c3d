/*
 * Shows one day of the check-in grid and lets the player claim it. Show stores the gift and its
 * 0-based position, and ShowData fills the name, quantity and icon by gift type, picks the
 * background, and adds the claimed mask when the position is below the claimed count. Tapping the
 * cell dispatches a claim request for the next day in order. When the status signal arrives
 * through the mediator, OnClaim marks the claimed cell and recomputes the highlight.
 */
using UnityEngine;
using rot.net;
using rot.tools.gameEvent;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class CheckInRewardView : View {
    private const string BG_1 = "bg_2";
    private const string BG_2 = "bg_3";

    private CheckInGift gift;
    /// <summary>
    /// 0-based position in the grid; the day number is index + 1.
    /// </summary>
    private int index;

    public UILabel lb_name;
    public UILabel lb_quantity;
    public GameObject mask;
    public UISprite sp_bg;
    public UISprite sp_icon;
    public UISprite bg_quality;
    public UISprite border;

    public GameObject wg_claim;
    void Awake() {
        UIEventListener.Get(gameObject).onClick += Claim;
    }

    public void Show(CheckInGift gift, int index) {
        this.index = index;
        this.gift = gift;
        ShowData();
    }

    private void ShowData() {
        GiftInfo giftInfo = gift.GetGiftInfo();
        string nameGift = string.Empty;
        // Defaults to the gift quantity for every type; the later assignments set the same value.
        int qlt = giftInfo.quantity;
       

       
        // The border is reset on every fill, and only scroll gifts switch it to the empty sprite
        // below.
        Utils.SetSpriteName(border, "bg_29");
        switch (giftInfo.type) {
            case GiftType.DUNGEON_KEY:
                nameGift = string.Format(LocalizationText.CHECK_IN_REWARD_DUNGEONKEY_NAME, giftInfo.quantity);
                break;
            case GiftType.GEM:
                nameGift = string.Format(LocalizationText.CHECK_IN_REWARD_GEM_NAME, giftInfo.quantity);
                break;
            case GiftType.GOLD:
                nameGift = string.Format(LocalizationText.CHECK_IN_REWARD_GOLD_NAME, giftInfo.quantity);
                break;
            case GiftType.HERO:
                qlt = giftInfo.quantity;
                HeroAdvanceStats config = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(giftInfo.GetConfigId());
                nameGift = Utils.GetHeroFullName(config);
                break;
            case GiftType.ITEM:
                qlt = giftInfo.quantity;
                EquipmentData equipmentData = new EquipmentData(giftInfo.GetEquipmentConfigId(), 0, 0);
                nameGift = Utils.GetEquipmentName(equipmentData.GetConfigId());
                break;
            case GiftType.RAID_TICKET:
                nameGift = LocalizationText.CHECK_IN_REWARD_RAIDTICKET_NAME;
                break;
            case GiftType.RANDOM_COUPON:
                RandomCouponConfig randomCouponConfig = Service.Get<ConfigManager>().GetRandomCouponConfig();
                CouponInfo coupon = randomCouponConfig.GetCouponInfoById(giftInfo.GetConfigId());
                qlt = giftInfo.quantity;
                nameGift = Localization.Get(coupon.explain);
                break;
            case GiftType.SCROLL:
                Utils.SetSpriteName(border, "empty");
                qlt = giftInfo.quantity;
                nameGift = Utils.GetScrollFullName(giftInfo.GetConfigId());
                break;
        }

        
        GameEventTool.SetGiftIcon(giftInfo, sp_icon, bg_quality, null, 1);

        lb_name.text = nameGift;
        lb_quantity.text = Utils.NumberFormat(qlt);
        CheckBg();
        // Already-claimed days get the mask: with 3 claimed, indexes 0 to 2 are masked.
        if (index < Service.Get<UserData>().eventData.checkInData.claimedGifts.Length) {
            ShowClaim();
        }
    }

    private void ShowClaim() {
        NGUITools.SetActive(mask.gameObject, true);
        NGUITools.SetActive(wg_claim.gameObject, true);
    }

    void Claim(GameObject o) {
        int[] gifts = Service.Get<UserData>().eventData.checkInData.receivedGifts;
        int[] claimedGifts = Service.Get<UserData>().eventData.checkInData.claimedGifts;
        // -1 means this gift's id is not among the received gifts, and the tap does nothing.
        int indexGift = IndexOfGift();
        if (indexGift != -1) {
            // Only the next day in order can be claimed: with 3 claimed, tapping index 3 sends the
            // claim, index 5 shows the claim-earlier-days error, and index 1 does nothing because
            // it is already claimed.
            if (index == claimedGifts.Length) {
                Service.Get<SignalManager>().sendClaimCheckInGiftSignal.Dispatch(gifts[indexGift]);
            } else if (index > claimedGifts.Length) {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CLAIM_PRE_CHECKIN_REWARD, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
            }
        }
    }

    /// <summary>
    /// Linear scan of the received gift ids, returning the first matching position.
    /// </summary>
    private int IndexOfGift() {
        int[] receivedGifts = Service.Get<UserData>().eventData.checkInData.receivedGifts;
        for (int i = 0; i < receivedGifts.Length; i++) {
            if (receivedGifts[i] == gift.id)
                return i;
        }
        return -1;
    }

    public void OnClaim() {
        // claimCheckInGiftDay is compared as a 1-based day, so the cell at index 2 matches day 3.
        if (index + 1 == Service.Get<CacheServerRequestData>().claimCheckInGiftDay) {
            ShowClaim();
        }

        // Every cell runs this, so the highlight moves off the day that was just claimed.
        CheckBg();
    }

    private void CheckBg() {
        int[] receivedGifts = Service.Get<UserData>().eventData.checkInData.receivedGifts;
        int[] claimedGifts = Service.Get<UserData>().eventData.checkInData.claimedGifts;
        string bg = BG_1;
        // Highlights only the cell at the claimed count, and only if that day has been received: 4
        // received and 3 claimed highlights index 3, while 3 received and 3 claimed highlights
        // none.
        if (index < receivedGifts.Length) {
            if (index == claimedGifts.Length) {
                bg = BG_2;
            }
        } 
     
        sp_bg.spriteName = bg;
    }

}
