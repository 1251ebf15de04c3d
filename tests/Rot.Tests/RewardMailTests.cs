/*
 * Builds a RewardSendToMailPopup by hand on an inactive object with three cells from Cell, then
 * shows two gifts. One gift's VIP requirement is the player's level and the other's is one above
 * it. The test expects only the first quantity to be multiplied, so 100 × 2 shows 200 while the
 * other stays 100. The unused third cell should hide, and close should hide the popup and run the
 * callback once.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using Xunit;

// The "sent to your mail" popup: one cell per gift with the VIP multiplier, spare cells hidden, close runs the callback.
[Collection("game")]
public class RewardMailTests
{
    public RewardMailTests(GameFixture game) { }

    /// <summary>
    /// Each cell gets a UISprite on its own object, plus new unparented objects for its icon,
    /// quantity, name and quality frame. These are just the fields the view fills.
    /// </summary>
    static ReciveGiftItemView Cell(GameObject parent)
    {
        GameObject go = new GameObject("cell");
        go.transform.parent = parent.transform;
        go.AddComponent<UISprite>();
        ReciveGiftItemView cell = go.AddComponent<ReciveGiftItemView>();
        cell.sp_icon = new GameObject("icon").AddComponent<UISprite>();
        cell.lb_quantity = new GameObject("quantity").AddComponent<UILabel>();
        cell.lb_name = new GameObject("name").AddComponent<UILabel>();
        cell.bg_quality = new GameObject("quality").AddComponent<UISprite>();
        return cell;
    }

    [Fact]
    public void EachGiftFillsACellWithTheVipMultiplierOnlyAtTheRequiredLevelAndCloseRunsTheCallback()
    {
        GameObject go = new GameObject("RewardSendToMailPopup");
        go.SetActive(false);
        ReciveGiftItemView[] cells = { Cell(go), Cell(go), Cell(go) };
        RewardSendToMailPopup popup = go.AddComponent<RewardSendToMailPopup>();
        popup.btn_close = new GameObject("close");
        popup.btn_close.transform.parent = go.transform;
        go.SetActive(true);
        int closed = 0;
        int vip = Service.Get<UserData>().GetVipLevel();
        List<GiftInfo> gifts = new List<GiftInfo>
        {
            new GiftInfo(GiftType.GEM, 100) { canMulVip = true, mulVip = 2, vipRequire = vip },
            new GiftInfo(GiftType.GOLD, 100) { canMulVip = true, mulVip = 2, vipRequire = vip + 1 },
        };
        popup.Show(gifts, new EventDelegate(() => closed++));
        UICamera.Click(popup.btn_close);
        // Read before the object is destroyed below.
        bool open = NGUITools.GetActive(go);
        Object.Destroy(go);
        EngineLoop.RunFrame();
        Assert.Equal(Utils.NumberFormat(200), cells[0].lb_quantity.text);
        Assert.Equal(LocalizationText.GEM, cells[0].lb_name.text);
        Assert.Equal(Utils.NumberFormat(100), cells[1].lb_quantity.text);
        Assert.Equal(LocalizationText.GOLD, cells[1].lb_name.text);
        Assert.False(cells[2].gameObject.activeSelf);
        Assert.False(open);
        Assert.Equal(1, closed);
    }
}
