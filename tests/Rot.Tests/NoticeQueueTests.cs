using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The notices that greet the player on the main screen: each opens when the one before it is closed.
// A notice shows once a run, so the check runs on a manager of its own, for a player with a check-in
// gift to claim and the first main quest's dialog not yet seen; the first top-up offer comes first
// when the player may still take it.
[Collection("game")]
public class NoticeQueueTests
{
    public NoticeQueueTests(GameFixture game) { }

    static BasePopup Open()
    {
        foreach (GameObject go in Service.Get<GameStaticData>().cachePopups.Values)
            if (go != null && go.activeSelf && (go.GetComponent<CheckInPopup>() != null || go.GetComponent<SpecialTreasurePopup>() != null
                || go.GetComponent<EventPackagePopup>() != null || go.GetComponent<FirstTopupPopup>() != null
                || go.GetComponent<DialogPopup>() != null || go.GetComponent<MainQuestNotiPopup>() != null))
                return go.GetComponent<BasePopup>();
        return null;
    }

    [Fact]
    public void TheMainScreenNoticesShowOneAfterAnother()
    {
        PopupNotifyManager notices = Service.Get<PopupNotifyManager>();
        rot.net.EventData events = Service.Get<UserData>().eventData;
        rot.net.CheckInData saved = events.checkInData;
        events.checkInData = new rot.net.CheckInData { receivedGifts = new[] { 1 } };
        string firstQuest = "firstMainQuestNotify" + Service.Get<UserData>().userId;
        bool questSeen = PlayerPrefsX.GetBool(firstQuest, false);
        PlayerPrefsX.SetBool(firstQuest, false);
        new PopupNotifyManager();
        try { ShowAll(); } finally { Service.Set(notices); events.checkInData = saved; PlayerPrefsX.SetBool(firstQuest, questSeen); }
    }

    void ShowAll()
    {
        Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.MAIN, TutorialKey.ONSHOW_MAIN);
        List<string> seen = new List<string>();
        string weeklyGems = null;
        for (BasePopup popup = Open(); popup != null && seen.Count < 8; popup = Open())
        {
            seen.Add(popup.GetType().Name);
            if (popup is SpecialTreasurePopup treasure) weeklyGems = treasure.items[0].lb_dayGems.text;
            if (popup is DialogPopup dialog) dialog.ButtonClickNextDialog();
            else UICamera.Click((GameObject)popup.GetType().GetField(popup is FirstTopupPopup ? "btnSkip" : "btn_close").GetValue(popup));
        }
        Assert.Equal(new[] { "CheckInPopup", "SpecialTreasurePopup", "DialogPopup", "MainQuestNotiPopup", "EventPackagePopup" }, seen.SkipWhile(n => n == "FirstTopupPopup"));
        Assert.Equal("50 gems a day", weeklyGems);
    }
}
