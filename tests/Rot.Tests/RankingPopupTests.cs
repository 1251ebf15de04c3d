/*
 * Covers the ranking title reply and the ranking popup's opening, its switch-off and its tabs.
 * Each test swaps in the cache or config state it needs and subscribes to the signals it counts.
 * It restores those and hides the popup before asserting, so the shared popup and cache start the
 * next test unchanged.
 */
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The ranking system: the title reply and the ranking popups.
[Collection("game")]
public class RankingPopupTests
{
    readonly GameServer server;

    public RankingPopupTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AChangedTitleIsTheUsersTitleAndRefreshesTheRanking()
    {
        UserData user = Service.Get<UserData>();
        UserRankingTitleData before = user.userRankingTitleData;
        user.userRankingTitleData = new UserRankingTitleData();
        int refreshed = 0;
        System.Action onRefresh = () => refreshed++;
        Service.Get<SignalManager>().refreshRankingSignal.AddListener(onRefresh);
        SFSObject reply = new SFSObject();
        reply.PutInt("rankingTitleId", 2);
        server.Respond("CHANGE_RANKING_TITLE", reply);
        // Three frames are run so the reply is handled and the refresh signal has fired before the
        // listener is removed.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Service.Get<SignalManager>().refreshRankingSignal.RemoveListener(onRefresh);
        int title = user.userRankingTitleData.curTitleId;
        user.userRankingTitleData = before;
        Assert.Equal(2, title);
        Assert.Equal(1, refreshed);
    }

    [Fact]
    public void TheRankingPopupOpensAndAsksForTheBoardsWhileTheCacheIsStale()
    {
        RankingCacheData cache = Service.Get<RankingCacheData>();
        bool inited = cache.inited;
        // Marking the cache as not inited makes the popup ask for the boards. Exactly one
        // leaderboard request is expected.
        cache.inited = false;
        int asked = 0;
        System.Action onAsk = () => asked++;
        Service.Get<SignalManager>().sendRankingLeaderboardRequestSignal.AddListener(onAsk);
        Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters(RankingTabType.POWER));
        Service.Get<SignalManager>().sendRankingLeaderboardRequestSignal.RemoveListener(onAsk);
        cache.inited = inited;
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(RankingPopup));
        bool active = popup.activeSelf;
        NGUITools.SetActive(popup, false);
        Assert.True(active);
        Assert.Equal(1, asked);
    }

    [Fact]
    public void WithTheRankingSystemOffNoPopupOpens()
    {
        ConstantConfig constants = Service.Get<ConfigManager>().GetConstantConfig();
        RankingCacheData cache = Service.Get<RankingCacheData>();
        bool inited = cache.inited;
        cache.inited = false;
        // With the ranking system off, no request is made. The popup is either never created or
        // left inactive.
        constants.enableRankingSystem = false;
        int asked = 0;
        System.Action onAsk = () => asked++;
        Service.Get<SignalManager>().sendRankingLeaderboardRequestSignal.AddListener(onAsk);
        Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters());
        Service.Get<SignalManager>().sendRankingLeaderboardRequestSignal.RemoveListener(onAsk);
        constants.enableRankingSystem = true;
        cache.inited = inited;
        GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(RankingPopup));
        Assert.Equal(0, asked);
        Assert.True(popup == null || !popup.activeSelf);
    }

    [Fact]
    public void EachTabSwitchesToItsBoard()
    {
        RankingCacheData cache = Service.Get<RankingCacheData>();
        System.Collections.Generic.Dictionary<RankingTabType, RankingBoardData> boards = cache.boards;
        // An empty board dictionary makes every tab show its no-data label, which is what notes
        // records.
        cache.boards = new System.Collections.Generic.Dictionary<RankingTabType, RankingBoardData>();
        Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters(RankingTabType.LEVEL));
        RankingPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(RankingPopup)).GetComponent<RankingPopup>();
        EngineLoop.RunFrame();
        // The marked tabs: only the shown board's.
        System.Func<string> marked = () => string.Join(",", System.Array.FindAll(popup.tabViews, t => t.toggle.value).Select(t => t.type.ToString()));
        System.Collections.Generic.List<string> notes = new System.Collections.Generic.List<string>(), marks = new System.Collections.Generic.List<string> { marked() };
        // Clicks tabViews[1], [2] and [0] in that order, which the expected marks show are POWER,
        // FORTUNE and LEVEL.
        foreach (rot.main.view.RankingTabView tab in new[] { popup.tabViews[1], popup.tabViews[2], popup.tabViews[0] })
        {
            UICamera.Click(tab.gameObject);
            notes.Add(popup.lbNoData.text);
            marks.Add(marked());
        }
        NGUITools.SetActive(popup.gameObject, false);
        cache.boards = boards;
        Assert.Equal(new[] { LocalizationText.RANKING_NO_DATA_POWER, LocalizationText.RANKING_NO_DATA_FORTUNE, LocalizationText.RANKING_NO_DATA_LEVEL }, notes);
        // The first mark is LEVEL, the tab the popup opened with. Each mark holds a single name,
        // so exactly one toggle is on after every click.
        Assert.Equal(new[] { "LEVEL", "POWER", "FORTUNE", "LEVEL" }, marks);
    }
}
