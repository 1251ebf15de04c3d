/*
 * Opens the ranking popup through its signal and reads the resource bar it builds. The gold and
 * gem labels must match the number-formatted user values, with the gold group shown and the gp
 * group hidden. A gold sync signal must then update the gold label.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The resource bar that popups build at their top.
[Collection("game")]
public class UserResourcesTests
{
    [Fact]
    public void APopupsResourceBarShowsTheUsersGoldAndGemsAndFollowsAChange()
    {
        UserData user = Service.Get<UserData>();
        SignalManager signals = Service.Get<SignalManager>();
        signals.showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters(RankingTabType.POWER));
        // The popup is taken from the popup cache, where the show signal leaves it.
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(RankingPopup));
        UserResourcesView bar = popup.GetComponentInChildren<UserResourcesView>();
        int gold = user.gold;
        try
        {
            Assert.Equal(Utils.NumberFormat(user.gold), bar.goldLb.text);
            Assert.Equal(Utils.NumberFormat(user.gem), bar.gemLb.text);
            Assert.True(bar.goldLb.transform.parent.gameObject.activeSelf);
            Assert.False(bar.gpLb.transform.parent.gameObject.activeSelf);
            // The sync carries a change of 1234 and the new total; the label must show the
            // formatted total.
            signals.userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(1234, gold + 1234, Reasons.DUNGEON_REWARD));
            Assert.Equal(Utils.NumberFormat(gold + 1234), bar.goldLb.text);
        }
        finally
        {
            user.gold = gold;
            NGUITools.SetActive(popup, false);
        }
    }
}
