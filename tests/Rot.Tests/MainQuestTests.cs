/*
 * Shows the main quest popup with quest data for quest 1 and records which of the two delegates
 * sent with the show signal ran. Dispose restores the saved data and hides any popup that is still
 * found. The tests dispatch the collect button's click signal directly and count the server
 * requests sent after that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityEngine;
using Xunit;

// The main quest popup: the current quest and its progress; collecting a finished quest's reward.
[Collection("game")]
public class MainQuestTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly MainQuestData saved;
    /// <summary>
    /// These are set by the continue and break delegates that Show passes to the popup.
    /// </summary>
    bool continued, broken;

    public MainQuestTests(GameFixture game)
    {
        server = game.server;
        saved = user.mainQuestData;
    }

    public void Dispose()
    {
        user.mainQuestData = saved;
        UnityEngine.Object.FindObjectOfType<MainQuestExtension>()?.gameObject.SetActive(false);
    }

    MainQuestExtension Show(int current, int progress, bool completed)
    {
        // The data holds one status, for quest 1, with the given progress and completion.
        user.mainQuestData = new MainQuestData { currentQuest = current, questsStatuses = new[] { new QuestStatus { id = 1, progress = progress, completed = completed } } };
        Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch(new ShowPopupNotifyParameter(
            new EventDelegate(() => continued = true), new EventDelegate(() => broken = true)));
        return UnityEngine.Object.FindObjectOfType<MainQuestExtension>();
    }

    [Fact]
    public void AnUnfinishedQuestShowsItsProgressAndCollectOnlyTellsToFinishIt()
    {
        MainQuestExtension popup = Show(-1, 0, false);
        // Showing with a current quest of -1 is expected to set the current quest to 1.
        Assert.Equal(1, user.mainQuestData.currentQuest);
        Assert.Equal(Localization.Get("MAINQUEST_1_NAME"), popup.questTitle.text);
        Assert.Equal("0/1", popup.progressText.text);
        ShowTooltipAtPositionParameter tip = null;
        Action<ShowTooltipAtPositionParameter> listen = p => tip = p;
        Service.Get<SignalManager>().showTooltipAtPositionSignal.AddListener(listen);
        int before = server.Requests.Count;
        // Dispatching clickSignal triggers the button's handler without a UI click.
        popup.shortcutCollectButton.clickSignal.Dispatch();
        Service.Get<SignalManager>().showTooltipAtPositionSignal.RemoveListener(listen);
        Assert.Equal(Localization.Get("NEED_COMPLETE_QUEST"), tip.content);
        // An unfinished quest runs the break delegate and sends no request.
        Assert.True(broken);
        Assert.Equal(before, server.Requests.Count);
    }

    [Fact]
    public void CollectingAFinishedQuestClaimsItAndItsSeriesAndGivesTheGoldWhenNoQuestFollows()
    {
        MainQuestExtension popup = Show(1, 1, true);
        Assert.Equal("1/1", popup.progressText.text);
        List<GiftInfo> gifts = null;
        Action<List<GiftInfo>> listen = g => gifts = g;
        Service.Get<SignalManager>().showReceiveGiftPopupSignal.AddListener(listen);
        int before = server.Requests.Count;
        popup.shortcutCollectButton.clickSignal.Dispatch();
        Service.Get<SignalManager>().showReceiveGiftPopupSignal.RemoveListener(listen);
        EngineLoop.RunFrame();
        // With no quest after 1, the reward popup shows a single gift of 500.
        Assert.Equal(500, gifts.Single().quantity);
        // Only requests sent after the click are checked: exactly one claim for quest 1 and one
        // for series 1.
        Assert.Equal(1, server.Requests.Skip(before).Single(r => r.Command == "CLAIM_QUEST_REWARD").Params.GetInt("questId"));
        Assert.Equal(1, server.Requests.Skip(before).Single(r => r.Command == "CLAIM_QUEST_SERIAL_REWARD").Params.GetInt("questSerialId"));
        // With no next quest, the current quest becomes -1 and the popup closes.
        Assert.Equal(-1, user.mainQuestData.currentQuest);
        Assert.False(popup.gameObject.activeSelf);
    }
}
