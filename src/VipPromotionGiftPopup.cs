/*
 * Popup announcing a VIP promotion reward. Awake wires the close button and requests the
 * background texture. Show takes the current reward from SecondVipTelvoDexager.GetReward, puts its
 * level into the title and description, converts its entries to ItemInfo and displays them in
 * reused daily-gift item views. Close removes the reward at index 0, hides the popup and runs the
 * continue callback if one is set. Show must run before Close, because Close reads the parameter
 * that Show stores.
 */
using UnityEngine;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.view;
using rot.net.model;

public class VipPromotionGiftPopup : BasePopup {
    public UILabel lbTitle;
    public UILabel lbDesc;
    public UITexture bg;
    public GameObject btnClose;
    public UITable containerPromotionGift;

    private GameObject promotionGiftPrefab;
    private List<VIPDailyGiftItemView> promotionItemViews = new List<VIPDailyGiftItemView>();
    private ShowPopupNotifyParameter parameter;

    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btnClose).onClick += Close;
        promotionGiftPrefab = Resources.Load("GUIPrefabs/VIP/VIPDailyGiftItemView") as GameObject;
        
        // The background is set only when the texture callback fires, so the popup can appear
        // before its background arrives.
        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture) {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_VIP_PROMOTION, onGetTextureSuccess, null);
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    /// <summary>
    /// Android back goes through Close so that reward removal and the queue continuation happen
    /// exactly as with the close button.
    /// </summary>
    protected override void OnAndroidBack() {
        Close(null);
    }

    public void Show(ShowPopupNotifyParameter parameter) {
        NGUITools.SetActive(gameObject, true);
        this.parameter = parameter;
        Assets.Scripts.net.model.userdata.SecondVipPromotionRewardsByLevel rw = Service.Get<SecondVipTelvoDexager>().GetReward();
        lbTitle.text = string.Format(LocalizationText.VIP_PROMOTION_GIFT_TITLE, rw.level);
        lbDesc.text = string.Format(LocalizationText.VIP_PROMOTION_GIFT_DESC, rw.level);

        ItemInfo[] rewards = new ItemInfo[rw.rewards.Length];
        for(int i = 0; i < rewards.Length; i++) {
            Assets.Scripts.net.model.userdata.PromotionReward pReward = rw.rewards[i];
            rewards[i] = convertPromotionRewardToItemInfo(pReward);
        }

        // The pool grows to the reward count and hides any extra views, for example 4 views and 2
        // rewards hides 2.
        int count = promotionItemViews.Count > rewards.Length ? promotionItemViews.Count : rewards.Length;
        for(int i = 0; i < count; i++) {
            if(i + 1 > promotionItemViews.Count) {
                GameObject obj = NGUITools.AddChild(containerPromotionGift.gameObject, promotionGiftPrefab);
                promotionItemViews.Add(obj.GetComponent<VIPDailyGiftItemView>());
            }

            if(i < rewards.Length) {
                promotionItemViews[i].Show(rewards[i]);
            } else {
                promotionItemViews[i].Hide();
            }
        }

        containerPromotionGift.Reposition();
    }

    void Close(GameObject o) {
        // Removes the reward just shown, at index 0, before the queue moves on.
        Service.Get<SecondVipTelvoDexager>().RemoveReward(0);
        Hide();
        if(parameter.onContinueQueue != null) {
            parameter.onContinueQueue.Execute();
        }
    }

    /// <summary>
    /// Copies type, configId and quantity field by field into the item model the gift views use.
    /// </summary>
    rot.net.model.ItemInfo convertPromotionRewardToItemInfo(Assets.Scripts.net.model.userdata.PromotionReward pr) {
        return new rot.net.model.ItemInfo {
            type = pr.type,
            configId = pr.configId,
            quantity = pr.quantity
        };
    }
}
