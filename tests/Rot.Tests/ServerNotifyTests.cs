/*
 * Installs a NotificationDevTool with short timings (fade 0.1, one run 0.2, two runs) and
 * dispatches a marquee notice. It checks that the text is absent right after dispatch, appears
 * after the fade, and that the popup goes inactive after its runs. Every observation is stored
 * first and the tool is restored before any assert, so a failure still puts the scene's tool back.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using UnityHost;
using Xunit;

// The server's marquee notice: it fades in, then its text runs across as often as the scene's tool says, then it goes.
[Collection("game")]
public class ServerNotifyTests
{
    [Fact]
    public void ANoticeShowsItsTextAfterTheFadeAndGoesAfterItsRuns()
    {
        NotificationDevTool kept = ScriptableObjectData.notificationDevTool;
        NotificationDevTool tool = new GameObject("tools").AddComponent<NotificationDevTool>();
        tool.serverNotiAlphaDuraion = 0.1f;
        tool.serverNotiRunOneTimeDuration = 0.2f;
        tool.serverNotiRunCount = 2;
        ScriptableObjectData.notificationDevTool = tool;
        GuildAccountRequestTests.Signal<ShowServerNotifyPopupSignal>().Dispatch("Maintenance at noon");
        // The popup comes from the cachePopups entry for ServerNotifyPopup.
        ServerNotifyPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(ServerNotifyPopup)].GetComponent<ServerNotifyPopup>();
        bool shownBeforeFade = popup.lb_content.text == "Maintenance at noon";
        bool shown = Host.RunUntil(() => popup.lb_content.text == "Maintenance at noon", 30);
        // Read right after the text appears, so the popup must still be up once its runs begin.
        bool stillUp = NGUITools.GetActive(popup.gameObject);
        bool gone = Host.RunUntil(() => !NGUITools.GetActive(popup.gameObject), 300);
        ScriptableObjectData.notificationDevTool = kept;
        Object.Destroy(tool.gameObject);
        Assert.False(shownBeforeFade);
        Assert.True(shown);
        Assert.True(stillUp);
        Assert.True(gone);
    }
}
