/*
 * Sends ranking notices and the worship reply through the server and checks the user data, cache,
 * chat and popups they change. Send runs three frames after each reply so its handling has
 * finished. Every test swaps in fresh user data or clears what it added, then restores it. The
 * worship cache filled by NOTIFY_DAILY_WORSHIP_REWARD is shared. One test empties it directly, and
 * the other empties it by showing the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UserRankingTitleData = Assets.Scripts.net.model.userdata.UserRankingTitleData;
using WorshipData = Assets.Scripts.net.model.userdata.WorshipData;
using RankingTitleType = Assets.Scripts.net.model.userdata.RankingTitleType;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.chat;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Ranking notices and the worship reply, as the server stand-in sends them.
[Collection("game")]
public class RankingTests
{
    readonly GameServer server;

    public RankingTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void ARankingNoticeReplacesMyTitles()
    {
        UserData user = Service.Get<UserData>();
        UserRankingTitleData kept = user.userRankingTitleData;
        user.userRankingTitleData = new UserRankingTitleData();
        SFSObject push = new SFSObject();
        // 5 is binary 101, so titles 0 and 2 are expected to be available.
        push.PutInt("availableTitles", 5);
        push.PutInt("curTitleId", 2);
        // The start times are indexed by title type, so title 2 reads 100.
        push.PutIntArray("titleStartTime", new int[] { 0, 0, 100 });
        Send("NOTIFY_UPDATE_RANKING_LEADERBOARD", push);
        UserRankingTitleData titles = user.userRankingTitleData;
        user.userRankingTitleData = kept;
        Assert.Equal(2, titles.curTitleId);
        Assert.Equal(new[] { (RankingTitleType)0, (RankingTitleType)2 }, titles.GetAvailableTitles());
        Assert.Equal(100, titles.GetTitleStartTime((RankingTitleType)2));
    }

    [Fact]
    public void CloversReceivedAreCountedInWholeWorships()
    {
        SFSObject push = new SFSObject();
        push.PutInt("clover", 25);
        Send("NOTIFY_DAILY_WORSHIP_REWARD", push);
        RankingCacheData cache = Service.Get<RankingCacheData>();
        RankingWorshipReceiveParameters notice = cache.GetCacheWorshipReceive();
        // Clears the cached notice so it is not shown or counted by a later test.
        cache.RemoveCacheWorshipReceive();
        Assert.Equal(25, notice.clover);
        // 25 clovers count as 2 worships. The popup test below shows that 30 counts as 3, so a
        // partial worship is dropped.
        Assert.Equal(2, notice.worshipTime);
    }

    [Fact]
    public void AWorshipShowsItsGoldAndRefreshesTheBoards()
    {
        UserData user = Service.Get<UserData>();
        WorshipData kept = user.worshipData;
        user.worshipData = new WorshipData();
        SignalManager signals = Service.Get<SignalManager>();
        List<CollectGiftParameter> popups = new List<CollectGiftParameter>();
        Action<CollectGiftParameter> onPopup = p => popups.Add(p);
        int refreshed = 0;
        Action onRefresh = () => refreshed++;
        signals.showCollectGiftPopupSignal.AddListener(onPopup);
        signals.refreshRankingSignal.AddListener(onRefresh);
        SFSObject reply = new SFSObject();
        reply.PutInt("goldReward", 300);
        reply.PutIntArray("lastWorshipTime", new int[] { 7, 8 });
        Send("WORSHIP", reply);
        signals.showCollectGiftPopupSignal.RemoveListener(onPopup);
        signals.refreshRankingSignal.RemoveListener(onRefresh);
        int[] times = user.worshipData.lastWorshipTime;
        user.worshipData = kept;
        Assert.Equal(new[] { 7, 8 }, times);
        // The 300 gold is shown as the only gift of the only popup.
        GiftInfo gift = Assert.Single(Assert.Single(popups).gifts);
        Assert.Equal(300, gift.quantity);
        Assert.Equal(1, refreshed);
    }

    [Fact]
    public void ATopPlayerOnlineIsAnnouncedInPublicChatByTitleAndName()
    {
        List<PublicMessageObject> chat = Service.Get<ChatTelvoDexager>().messages[ChatGroupType.NORMAL];
        int before = chat.Count;
        List<PublicMessageObject> previews = new List<PublicMessageObject>();
        Action<PublicMessageObject> onPreview = m => previews.Add(m);
        Service.Get<SignalManager>().showChatPreviewSignal.AddListener(onPreview);
        SFSObject push = new SFSObject();
        push.PutUtfString("name", "Zed");
        push.PutInt("titleId", 1);
        Send("NOTIFY_TOP_PLAYER_ONLINE", push);
        // An unknown title id is still posted, but its message is empty.
        push.PutInt("titleId", 99);
        Send("NOTIFY_TOP_PLAYER_ONLINE", push);
        Service.Get<SignalManager>().showChatPreviewSignal.RemoveListener(onPreview);
        // Copies the new chat messages and then removes them from the shared NORMAL list.
        List<PublicMessageObject> added = chat.GetRange(before, chat.Count - before);
        chat.RemoveRange(before, chat.Count - before);
        // Every message added to chat was also sent to the preview signal, in the same order.
        Assert.Equal(previews, added);
        Assert.Equal(string.Format(LocalizationText.RANKING_NOTI_TITLE_ONLINE, Localization.Get("RANKING_TITLE_1"), "Zed"), added[0].message);
        Assert.Equal(PublicMessagePreviewType.ENABLE, added[0].publicMessagePreviewType);
        Assert.Equal(string.Empty, added[1].message);
    }

    [Fact]
    public void TheWorshipNoticeTellsTheCountOnceAndItsOkGoesOnWithTheQueue()
    {
        SFSObject push = new SFSObject();
        push.PutInt("clover", 30);
        Send("NOTIFY_DAILY_WORSHIP_REWARD", push);
        int continued = 0;
        ShowRankingWorshipReceivePopupSignal show = GuildAccountRequestTests.Signal<ShowRankingWorshipReceivePopupSignal>();
        show.Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => continued++), null));
        EngineLoop.RunFrame();
        RankingWorshipReceivePopup popup = Service.Get<GameStaticData>().cachePopups[typeof(RankingWorshipReceivePopup)].GetComponent<RankingWorshipReceivePopup>();
        // The text shows 3 worships for 30 clovers.
        Assert.Equal(string.Format(LocalizationText.RANKING_TOP_WORSHIP_REWARD, 3, 30), popup.content.text);
        // Showing the popup takes the notice out of the cache.
        Assert.Null(Service.Get<RankingCacheData>().GetCacheWorshipReceive());
        UICamera.Click(popup.btnOk);
        Assert.False(NGUITools.GetActive(popup.gameObject));
        // The OK button hides the popup and calls the continue delegate exactly once.
        Assert.Equal(1, continued);
    }

    [Fact]
    public void TheTitlePickerOpensOnTheGuestsOwnTitlesNoneYet()
    {
        GuildAccountRequestTests.Signal<ShowRankingSelectTitlePopupSignal>().Dispatch();
        EngineLoop.RunFrame();
        RankingSelectTitlePopup popup = Service.Get<GameStaticData>().cachePopups[typeof(RankingSelectTitlePopup)].GetComponent<RankingSelectTitlePopup>();
        bool open = NGUITools.GetActive(popup.gameObject);
        // Passing false counts only active rows, and the guest has none.
        int rows = popup.GetComponentsInChildren<rot.main.view.RankingSelectTitleItemView>(false).Length;
        NGUITools.SetActive(popup.gameObject, false);
        Assert.True(open);
        Assert.Equal(0, rows);
    }

    [Fact]
    public void TheTitlePickerListsMyConfiguredTitlesAndSendsThePickedOne()
    {
        UserData user = Service.Get<UserData>();
        UserRankingTitleData kept = user.userRankingTitleData;
        // availableTitles 3 sets bits 0 and 1, yet a single row, with id 1, is listed.
        user.userRankingTitleData = new UserRankingTitleData { availableTitles = 3, curTitleId = 1, titleStartTime = new int[] { 0, 100 } };
        int sent = server.Requests.Count;
        GuildAccountRequestTests.Signal<ShowRankingSelectTitlePopupSignal>().Dispatch();
        EngineLoop.RunFrame();
        RankingSelectTitlePopup popup = Service.Get<GameStaticData>().cachePopups[typeof(RankingSelectTitlePopup)].GetComponent<RankingSelectTitlePopup>();
        rot.main.view.RankingSelectTitleItemView[] rows = popup.GetComponentsInChildren<rot.main.view.RankingSelectTitleItemView>(false);
        UICamera.Click(popup.btnConfirm);
        EngineLoop.RunFrame();
        user.userRankingTitleData = kept;
        Assert.Equal(1, Assert.Single(rows).GetId());
        Assert.False(NGUITools.GetActive(popup.gameObject));
        // Confirming sends CHANGE_RANKING_TITLE with the title that was current, id 1.
        Assert.Equal(1, server.Requests.Skip(sent).Single(r => r.Command == "CHANGE_RANKING_TITLE").Params.GetInt("rankingTitleId"));
    }
}
