/*
 * Drives the star chest reward popup through the signal manager. Show dispatches the show signal
 * and finds the popup that appears, and Collect presses its collect button while briefly listening
 * for the claim signal. A chest whose star need is met shows the active button and sends its id. A
 * chest with an unmet need, or one already in the received list, sends nothing.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The star chest reward popup: stars shown against the need, and Collect by chest status.
[Collection("game")]
public class StarChestPopupTests
{
    static StarChestRewardPopup Show(ScenarioStarChestInfo info)
    {
        Service.Get<SignalManager>().showStarChestRewardPopupSignal.Dispatch(info);
        return (StarChestRewardPopup)Object.FindObjectOfType(typeof(StarChestRewardPopup));
    }

    /// <summary>
    /// Returns -1 when no claim signal fires during the click. The listener is removed right after
    /// the click, so later dispatches no longer write into this local.
    /// </summary>
    static int Collect(StarChestRewardPopup popup)
    {
        int claimed = -1;
        System.Action<int> grab = id => claimed = id;
        Service.Get<SignalManager>().sendClaimScenarioStarChestSignal.AddListener(grab);
        popup.btn_collect.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
        Service.Get<SignalManager>().sendClaimScenarioStarChestSignal.RemoveListener(grab);
        return claimed;
    }

    [Fact]
    public void CollectingAnUnlockedChestClaimsItById()
    {
        StarChestRewardPopup popup = Show(new ScenarioStarChestInfo { id = 901, mapId = 1, difficultyId = 0, requiredStars = 0 });
        Assert.EndsWith("/0", popup.lb_star.text);
        Assert.Equal("btn_3_active", popup.btn_collect.GetComponent<UISprite>().spriteName);
        Assert.Equal(901, Collect(popup));
        UICamera.Click(popup.btn_close);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void ALockedOrClaimedChestIsNotClaimedAgain()
    {
        // With 999 stars needed the button shows its disabled sprite, and the click claims
        // nothing.
        StarChestRewardPopup popup = Show(new ScenarioStarChestInfo { id = 902, mapId = 1, difficultyId = 0, requiredStars = 999 });
        Assert.Equal("btn_3_disable", popup.btn_collect.GetComponent<UISprite>().spriteName);
        Assert.Equal(-1, Collect(popup));
        WorldMapData map = Service.Get<WorldMapData>();
        // The received list is shared world map state, so it is saved here and put back before the
        // popup is hidden.
        int[] saved = map.receivedStarChests;
        map.receivedStarChests = new[] { 903 };
        popup = Show(new ScenarioStarChestInfo { id = 903, mapId = 1, difficultyId = 0, requiredStars = 0 });
        // Chest 903 needs no stars but is already in the received list, so the button label
        // changes and a second claim is not sent.
        Assert.EndsWith("!", popup.lb_btnName.text);
        Assert.Equal(-1, Collect(popup));
        map.receivedStarChests = saved;
        popup.Hide();
    }
}
