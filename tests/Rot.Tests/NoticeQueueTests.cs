using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The notices that greet the player on the main screen: each opens when the one before it is closed.
[Collection("game")]
public class NoticeQueueTests
{
    public NoticeQueueTests(GameFixture game) { }

    static BasePopup Open()
    {
        foreach (GameObject go in Service.Get<GameStaticData>().cachePopups.Values)
            if (go != null && go.activeSelf && (go.GetComponent<CheckInPopup>() != null || go.GetComponent<SpecialTreasurePopup>() != null
                || go.GetComponent<EventPackagePopup>() != null || go.GetComponent<FirstTopupPopup>() != null))
                return go.GetComponent<BasePopup>();
        return null;
    }

    [Fact]
    public void TheMainScreenNoticesShowOneAfterAnother()
    {
        Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.MAIN, TutorialKey.ONSHOW_MAIN);
        List<string> seen = new List<string>();
        string weeklyGems = null;
        for (BasePopup popup = Open(); popup != null && seen.Count < 6; popup = Open())
        {
            seen.Add(popup.GetType().Name);
            if (popup is SpecialTreasurePopup treasure) weeklyGems = treasure.items[0].lb_dayGems.text;
            UICamera.Click((GameObject)popup.GetType().GetField(popup is FirstTopupPopup ? "btnSkip" : "btn_close").GetValue(popup));
        }
        Assert.Equal(new[] { "FirstTopupPopup", "CheckInPopup", "SpecialTreasurePopup", "EventPackagePopup" }, seen);
        Assert.Equal("50 gems a day", weeklyGems);
    }
}
