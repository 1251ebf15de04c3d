/*
 * Shows the player's VIP level, progress toward the next level, and the daily and promotion gifts
 * of a VIP level the player can browse. Show, and a VIP_LEVEL update from UserData while the popup
 * is active, fill the level panel and reset the browsed level to the player's own. Next and
 * Previous move that level and rebuild both gift lists. Claim state comes from comparing the
 * browsed level with the player's level, and the check-in count with a configured maximum. Update
 * counts down to the next day and redraws the daily section when the countdown runs out.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using rot.net.model;

public class VIPGiftPopup : BasePopup, Observer<UserData> {
    public UILabel lb_vipLevel;
    public UILabel lb_vipExp;
    public UILabel lb_note;
    public UILabel lb_DailyTitle;
    public UILabel lb_RequireVP;
    public UILabel lb_cooldown;
    public UIProgressBar progressBar_vip;
    public GameObject btn_purchaseGem;
    public GameObject btn_close;
    public GameObject btn_rule;
    public GameObject btn_next;
    public GameObject btn_previous;
    public GameObject btn_claimDaily;
    public GameObject btn_claimDailyBlocked;
    public GameObject noti_claimDaily;
    public GameObject objClaimedDaily;
    public GameObject objClaimedPromotion;
    public GameObject objMessPromotion;
    public UITable containerDaiyGift;
    public UITable containerPromotionGift;

    /// <summary>
    /// The VIP level whose gifts are on screen. It starts at the player's level, raised to at least
    /// 1, and Next and Previous move it.
    /// </summary>
    private int curVipLevel;
    private GameObject dailyGiftPrefab;
    private GameObject promotionGiftPrefab;
    /// <summary>
    /// View pools that only grow. Views are reused on each redraw, and views past the reward count
    /// are hidden rather than destroyed.
    /// </summary>
    private List<VIPDailyGiftItemView> dailyItemViews = new List<VIPDailyGiftItemView>();
    private List<VIPPromotionGiftItemView> promotionItemViews = new List<VIPPromotionGiftItemView>();
    /// <summary>
    /// Seconds until the next day. Update counts it down only while it is positive.
    /// </summary>
    private float timeRemain;

    protected override void Awake() {
        base.Awake();
        // Subscribes only to VIP level changes. UpdateObserver checks the type again anyway.
        Service.Get<UserData>().AddObserver(this, UpdateType.VIP_LEVEL.GetHashCode());
        UIEventListener.Get(btn_close).onClick += Close;
        UIEventListener.Get(btn_purchaseGem).onClick += OpenGemShop;
        UIEventListener.Get(btn_rule).onClick += OpenRulePopup;
        UIEventListener.Get(btn_next).onClick += Next;
        UIEventListener.Get(btn_previous).onClick += Previous;
        UIEventListener.Get(btn_claimDaily).onClick += ClaimDaily;
        UIEventListener.Get(btn_claimDailyBlocked).onClick += OnBlockedClaimDaily;
        dailyGiftPrefab = Resources.Load("GUIPrefabs/VIP/VIPDailyGiftItemView") as GameObject;
        promotionGiftPrefab = Resources.Load("GUIPrefabs/VIP/VIPPromotionGiftItemView") as GameObject;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show() {
        NGUITools.SetActive(gameObject, true);
        InitVipPanel();
        InitGiftPanel();
    }

    void Update() {
        if(timeRemain > 0) {
            UpdateRemainTime(timeRemain);
            timeRemain -= Time.deltaTime;
            // ShowDailyGifts sets timeRemain again from Utils.GetNextDayTimeToFloat, so the
            // countdown restarts once it crosses zero.
            if(timeRemain < 0) {
                ShowDailyGifts(curVipLevel);
            }
        }
    }

    public void OnClaimSuccess() {
        ShowDailyGifts(curVipLevel);
    }


    void InitVipPanel() {
        UserData userData = Service.Get<UserData>();
        int curLv = userData.GetVipLevel();
        lb_vipLevel.text = curLv.ToString();
        // At the maximum level there is no next threshold, so the exp and note labels are hidden
        // and the bar is shown full.
        if(SecondVipTools.IsMaxVipLevel(curLv)) {
            ShowNextVipLevel(false);
            progressBar_vip.value = 1;
        } else {
            ShowNextVipLevel(true);
            int maxExpOfCurrent = SecondVipTools.NextVipLevelExp(curLv);
            // The displayed exp is the player's points, which are on the same scale as the level
            // thresholds, so the numerator and denominator are on the same scale.
            int currentExp = userData.GetVipPoint();
            // The points still missing, multiplied by the gem rate, give the gem cost shown in the
            // note. For example, 300 points at a rate of 0.1 shows 30; the int cast truncates any
            // fraction.
            float remainExp = SecondVipTools.NextVipLevelExp(curLv) - userData.GetVipPoint();
            float rate = Service.Get<SecondVipTelvoDexager>().GetVpConvertToGemRate();
            lb_vipExp.text = string.Format("{0}/{1}", Utils.NumberFormat(currentExp), Utils.NumberFormat(maxExpOfCurrent));
            lb_note.text = string.Format(LocalizationText.VIP_NEEDED_POINT_LEVELUP, Utils.NumberFormat((int)(remainExp * rate)), LocalKeys.ICON_GEM, curLv + 1);
            // Both values are cast to float to avoid integer division, which would give 0 below
            // the threshold. For example, 250 of 1000 gives 0.25.
            progressBar_vip.value = (float)currentExp / (float)maxExpOfCurrent;
        }
    }

    void ShowNextVipLevel(bool active) {
        NGUITools.SetActive(lb_vipExp.gameObject, active);
        NGUITools.SetActive(lb_note.gameObject, active);
    }

    void InitGiftPanel() {
        curVipLevel = Service.Get<UserData>().GetVipLevel();
        // Level 0 has no gift page, so browsing starts at level 1 at the lowest.
        curVipLevel = curVipLevel < 1 ? 1 : curVipLevel;
        UpdateGifts(curVipLevel);
    }

    void UpdateGifts(int vipLv) {
        // Button visibility is recomputed from curVipLevel each time, which keeps Next and
        // Previous inside the level range.
        NGUITools.SetActive(btn_next, CheckNext());
        NGUITools.SetActive(btn_previous, CheckPrevious());
        ShowDailyGifts(vipLv);
        ShowPromotionGifts(vipLv);
    }

    void ShowDailyGifts(int vipLv) {
        // Given CheckClaimAvailable (browsed level equals the player's) and CheckPromotionClaimed
        // (browsed level at or below the player's), the claimed mark shows only for levels below
        // the player's. The claim button shows at the player's own level while check-ins remain,
        // the blocked button shows there once they run out, and the VP requirement shows only for
        // levels above the player's.
        NGUITools.SetActive(objClaimedDaily, !CheckClaimAvailable() && CheckPromotionClaimed());
        NGUITools.SetActive(btn_claimDaily, CheckClaimAvailable() && !CheckDailyClaimed());
        NGUITools.SetActive(btn_claimDailyBlocked, CheckClaimAvailable() && CheckDailyClaimed());
        NGUITools.SetActive(lb_RequireVP.gameObject, !CheckPromotionClaimed());

        timeRemain = Utils.GetNextDayTimeToFloat();
        lb_DailyTitle.text = string.Format(LocalizationText.VIP_LEVEL_DAILY_GIFT, vipLv);
        lb_RequireVP.text = string.Format(LocalizationText.VIP_LEVEL_REQUIRE_VP, Utils.NumberFormat(SecondVipTools.GetVipLevelExp(vipLv)));
        UpdateRemainTime(timeRemain);

        ItemInfo[] rewards = Utils.GetSecondVipDailyRewards(vipLv);
        // Loops over the larger of pool size and reward count. For example, 3 views and 5 rewards
        // adds 2 views, while 5 views and 2 rewards hides the last 3.
        int count = dailyItemViews.Count > rewards.Length ? dailyItemViews.Count : rewards.Length;
        for(int i = 0; i < count; i++) {
            // Views are added in index order, so this is true exactly when index i does not exist
            // yet.
            if(i + 1 > dailyItemViews.Count) {
                GameObject obj = NGUITools.AddChild(containerDaiyGift.gameObject, dailyGiftPrefab);
                dailyItemViews.Add(obj.GetComponent<VIPDailyGiftItemView>());
            }
            
            if(i < rewards.Length) {
                dailyItemViews[i].Show(rewards[i]);
            } else {
                dailyItemViews[i].Hide();
            }
        }

        // Reposition runs after views are shown or hidden so the table lays out only the active
        // children.
        containerDaiyGift.Reposition();
    }

    void ShowPromotionGifts(int vipLv) {
        NGUITools.SetActive(objClaimedPromotion, CheckPromotionClaimed());
        NGUITools.SetActive(objMessPromotion, !CheckPromotionClaimed());
        
        ItemInfo[] rewards = Utils.GetSecondVipPromotionRewards(vipLv);
        // Rewards are converted to GiftInfo because the promotion item view takes GiftInfo.
        GiftInfo[] gifts = new GiftInfo[rewards.Length];
        for(int i = 0; i < rewards.Length; i++) {
            gifts[i] = Utils.ConvertItemToGift(rewards[i]);
        }

        int count = promotionItemViews.Count > gifts.Length ? promotionItemViews.Count : gifts.Length;
        for(int i = 0; i < count; i++) {
            if(i + 1 > promotionItemViews.Count) {
                GameObject obj = NGUITools.AddChild(containerPromotionGift.gameObject, promotionGiftPrefab);
                promotionItemViews.Add(obj.GetComponent<VIPPromotionGiftItemView>());
            }

            if(i < gifts.Length) {
                promotionItemViews[i].Show(gifts[i]);
            } else {
                promotionItemViews[i].Hide();
            }
        }

        containerPromotionGift.Reposition();
    }

    void OpenGemShop(GameObject o) {
        Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
    }

    void OpenRulePopup(GameObject o) {
        Service.Get<SignalManager>().showVIPGiftRulePopupSignal.Dispatch();
    }

    void Close(GameObject o) {
        this.Hide();
    }

    void ClaimDaily(GameObject o) {
        // Only sends the request. The daily section is redrawn when OnClaimSuccess is called.
        Service.Get<SignalManager>().sendSecondVipDailyCheckInSignal.Dispatch(new rot.net.model.send.SendSecondVipDailyCheckIn());
    }

    void OnBlockedClaimDaily(GameObject o) {
        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(
            new ShowTooltipAtPositionParameter(LocalizationText.VIP_WAIT_UNTIL_CD_FINISH, Vector3.zero, btn_claimDailyBlocked, 0)
        );
    }

    void Next(GameObject o) {
        curVipLevel++;
        UpdateGifts(curVipLevel);
    }

    void Previous(GameObject o) {
        curVipLevel--;
        UpdateGifts(curVipLevel);
    }

    bool CheckClaimAvailable() {
        return curVipLevel == Service.Get<UserData>().GetVipLevel();
    }

    bool CheckDailyClaimed() {
        // Daily gifts count as claimed once the check-in count reaches secondVipMaxDailyCheckIn.
        return Service.Get<UserData>().GetVipCheckInCount() >= Service.Get<ConfigManager>().GetConstantConfig().secondVipMaxDailyCheckIn;
    }

    bool CheckPromotionClaimed() {
        return curVipLevel <= Service.Get<UserData>().GetVipLevel();
    }

    bool CheckNext() {
        return !SecondVipTools.IsMaxVipLevel(curVipLevel);
    }

    bool CheckPrevious() {
        return !SecondVipTools.IsMinVipLevel(curVipLevel);
    }

    public void UpdateObserver(UserData subcriber, int type) {
        // The `this` test relies on Unity's bool conversion, which is false for a destroyed
        // component. This matters because the UserData observer may still call in after
        // destruction.
        if(this && type == UpdateType.VIP_LEVEL.GetHashCode() && NGUITools.GetActive(gameObject)) {
            InitVipPanel();
            InitGiftPanel();
        }
    }

    private void UpdateRemainTime(double secondRemain) {
        // Adds 60 seconds before taking hours and minutes, so partial minutes round up. For
        // example, 3,630 s displays as 1 h 1 min, and 20 s displays as 0 h 1 min instead of 0.
        TimeSpan tsRemain = TimeSpan.FromSeconds(secondRemain + 60);
        lb_cooldown.text = string.Format(LocalizationText.VIP_READY_IN, tsRemain.Hours, tsRemain.Minutes);
    }
}
