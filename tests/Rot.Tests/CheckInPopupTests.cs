using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityHost;
using UnityEngine;
using Xunit;

// The daily check-in from its signal: a row a day of the shipped month, the received day highlighted,
// and a tap on it sends its claim.
[Collection("game")]
public class CheckInPopupTests
{
    readonly GameServer server;

    public CheckInPopupTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TheMonthIsListedAndTheReceivedDayIsClaimed()
    {
        Service.Get<SignalManager>().showCheckInPopupSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
        CheckInPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(CheckInPopup)].GetComponent<CheckInPopup>();
        CheckInRewardView[] days = popup.table.GetComponentsInChildren<CheckInRewardView>(true);
        int sent = server.Requests.Count(r => r.Command == "CLAIM_CHECK_IN_GIFT");
        UICamera.Click(days[0].gameObject);
        Assert.True(Host.RunUntil(() => server.Requests.Count(r => r.Command == "CLAIM_CHECK_IN_GIFT") > sent, 10));
        UICamera.Click(popup.btn_close);
        Assert.Equal(28, days.Length);
        Assert.Equal(new[] { "100 gold", "5 gems" }, days.Take(2).Select(d => d.lb_name.text));
        Assert.Equal(new[] { "bg_3", "bg_2" }, days.Take(2).Select(d => d.sp_bg.spriteName));
        Assert.Equal(1, server.Requests.Last(r => r.Command == "CLAIM_CHECK_IN_GIFT").Params.GetInt("giftId"));
        Assert.False(popup.gameObject.activeSelf);
    }
}
