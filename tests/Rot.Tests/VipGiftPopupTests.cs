/*
 * Opens the VIP gift popup through its signal from the cache and reads what it lists. The tests
 * check the daily gift quantities for the browsed level and after "next", the promotion gift
 * count, the claim button, the gem shop opened from it, and the VIP exp and points note. Each test
 * reads its values and closes the popups before asserting, so a failed assertion does not leave
 * them open.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The VIP gifts from their signal: the browsed level's daily and level-up gifts from the shipped table,
// the next level's on "next", and the gem shop offered to a player below the level.
[Collection("game")]
public class VipGiftPopupTests
{
    public VipGiftPopupTests(GameFixture game) { }

    static string[] Daily(VIPGiftPopup popup)
    {
        // Only active item views count, since inactive ones are included in the search.
        return popup.containerDaiyGift.GetComponentsInChildren<VIPDailyGiftItemView>(true).Where(v => v.gameObject.activeSelf)
            .Select(v => v.display.quantity.text).ToArray();
    }

    [Fact]
    public void EachLevelListsItsGiftsAndThePlayerBelowItIsOfferedTheGemShop()
    {
        Service.Get<SignalManager>().showVIPGiftPopupSignal.Dispatch();
        VIPGiftPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(VIPGiftPopup)].GetComponent<VIPGiftPopup>();
        string[] first = Daily(popup);
        string firstTitle = popup.lb_DailyTitle.text;
        int promotions = popup.containerPromotionGift.GetComponentsInChildren<VIPPromotionGiftItemView>(true).Count(v => v.gameObject.activeSelf);
        bool claim = popup.btn_claimDaily.activeSelf;
        UICamera.Click(popup.btn_next);
        string[] second = Daily(popup);
        UICamera.Click(popup.btn_purchaseGem);
        GameObject gemShop = Service.Get<GameStaticData>().cachePopups[typeof(GemShopPopup)];
        bool shopOpen = gemShop.activeSelf;
        UICamera.Click(gemShop.GetComponent<GemShopPopup>().btn_close);
        UICamera.Click(popup.btn_close);
        // The first level's daily quantities are "100" and "5"; after next they are "200", "10"
        // and "20".
        Assert.Equal(new[] { "100", "5" }, first);
        Assert.Equal("VIP 1 daily gifts", firstTitle);
        Assert.Equal(1, promotions);
        // The daily claim button is hidden for the first level browsed.
        Assert.False(claim);
        Assert.Equal(new[] { "200", "10", "20" }, second);
        Assert.True(shopOpen);
    }

    [Fact]
    public void TheExpAndNoteCountThePointsTowardTheNextLevel()
    {
        UserData user = Service.Get<UserData>();
        Assets.Scripts.net.model.userdata.SecondVipData saved = user.secondVipData;
        // Level 1 with 150 points.
        user.secondVipData = new Assets.Scripts.net.model.userdata.SecondVipData { vipLevel = 1, vipPoint = 150 };
        Service.Get<SignalManager>().showVIPGiftPopupSignal.Dispatch();
        VIPGiftPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(VIPGiftPopup)].GetComponent<VIPGiftPopup>();
        string note = popup.lb_note.text, exp = popup.lb_vipExp.text;
        UICamera.Click(popup.btn_close);
        user.secondVipData = saved;
        // Level 2 needs 500, so the note asks for 500 − 150 = 350 more, and the exp reads
        // "150/500".
        Assert.Equal(string.Format(LocalizationText.VIP_NEEDED_POINT_LEVELUP, "350", LocalKeys.ICON_GEM, 2), note);
        Assert.Equal("150/500", exp);
    }
}
