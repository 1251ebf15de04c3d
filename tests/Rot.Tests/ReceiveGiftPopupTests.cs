/*
 * Checks that the gift popups fill one cell for each reward and show its quantity and localized
 * name. The check-in test feeds a CLAIM_CHECK_IN_GIFT reply, then runs the engine until the popup
 * is cached. It restores the gold and gems the claim may have added. The star chest test
 * dispatches the popup's signal directly. The rewards it expects for group 1 are the ones the
 * loaded config gives.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The gift popups: a cell for each gift, the spare cells hidden.
[Collection("game")]
public class ReceiveGiftPopupTests
{
    readonly GameServer server;

    public ReceiveGiftPopupTests(GameFixture game)
    {
        server = game.server;
    }

    static SFSObject Item(string type, int quantity)
    {
        SFSObject item = new SFSObject();
        item.PutUtfString("type", type);
        item.PutInt("quantity", quantity);
        return item;
    }

    [Fact]
    public void TheCheckInRewardPopupListsEachGift()
    {
        UserData user = Service.Get<UserData>();
        int gold = user.gold, gem = user.gem;
        SFSArray result = new SFSArray();
        result.AddSFSObject(Item("Gold", 300));
        result.AddSFSObject(Item("Gem", 7));
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("result", result);
        server.Respond("CLAIM_CHECK_IN_GIFT", reply);
        // RunUntil keeps the engine running until the condition holds or its limit of 5 is
        // reached. The test fails if the popup never appears.
        Assert.True(UnityHost.Host.RunUntil(() => Service.Get<GameStaticData>().GetCachePopup(typeof(ReceiveGiftPopup)) != null, 5));
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(ReceiveGiftPopup));
        // GetComponentsInChildren without true skips inactive cells, so the spare hidden cells are
        // not counted.
        ReciveGiftItemView[] cells = popup.GetComponentsInChildren<ReciveGiftItemView>();
        user.gold = gold;
        user.gem = gem;
        NGUITools.SetActive(popup, false);
        // The cells keep the order of the reply: gold first, then gems.
        Assert.Equal(new[] { "300", "7" }, cells.Select(c => c.lb_quantity.text).ToArray());
        Assert.Equal(new[] { LocalizationText.GOLD, LocalizationText.GEM }, cells.Select(c => c.lb_name.text).ToArray());
    }

    [Fact]
    public void TheStarChestRewardPopupListsTheChestsRewards()
    {
        Service.Get<SignalManager>().showStarChestRewardPopupSignal.Dispatch(new ScenarioStarChestInfo { id = 904, mapId = 1, difficultyId = 1, requiredStars = 9, rewardGroupId = 1 });
        StarChestRewardPopup popup = Object.FindObjectOfType<StarChestRewardPopup>();
        ReciveGiftItemView[] cells = popup.table_item.GetComponentsInChildren<ReciveGiftItemView>();
        popup.Hide();
        // Reward group 1 gives a single cell of 20 gems.
        Assert.Equal(new[] { "20" }, cells.Select(c => c.lb_quantity.text).ToArray());
        Assert.Equal(LocalizationText.GEM, cells[0].lb_name.text);
    }
}
