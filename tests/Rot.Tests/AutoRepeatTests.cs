/*
 * Tests the auto-repeat button through Button. Button puts a fresh DailyBossData on the shared
 * UserData, marks dungeon 7 completed when asked, creates the view under a given parent, runs a
 * frame and binds the view to dungeon 7. Each test saves the daily-boss data and the day's
 * autoplay usage first, and reads every result before destroying the parent. It then restores the
 * saved values and only after that asserts. The checks cover starting and stopping a repeat with
 * an AUTOPLAY request, the error popup when the day's chances are used up, and the hidden button
 * for a dungeon not yet completed.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.autoRepeat;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using UnityHost;
using Xunit;

// Auto-repeat of a dungeon from its briefing button, within the daily chances.
[Collection("game")]
public class AutoRepeatTests
{
    readonly GameServer server;

    public AutoRepeatTests(GameFixture game)
    {
        server = game.server;
    }

    // The briefing's button for a daily-boss dungeon, completed or not.
    static AutoRepeatButtonView Button(GameObject parent, bool completed)
    {
        UserData user = Service.Get<UserData>();
        // This replaces the shared data; callers keep the old object and put it back afterwards.
        user.dailyBossData = new DailyBossData();
        if (completed) user.dailyBossData.completedDungeons = new int[] { 7 };
        AutoRepeatButtonView view = Utils.InstantiateAutoRepeatButtonView(parent);
        // One frame lets the new view finish starting before its data is bound.
        EngineLoop.RunFrame();
        view.UpdateData(new DailyBossAutoPlayData(7));
        return view;
    }

    [Fact]
    public void AClickStartsRepeatingAndAsksTheServerAndTheMaskStopsIt()
    {
        UserData user = Service.Get<UserData>();
        DailyBossData before = user.dailyBossData;
        int used = user.autoplayUsageCountOfDay;
        // Zero uses today leaves every chance free, so the click can start a repeat.
        user.autoplayUsageCountOfDay = 0;
        GameObject parent = new GameObject("briefing");
        AutoRepeatButtonView view = Button(parent, true);
        bool shown = view.gameObject.activeSelf;
        int sent = server.Requests.Count;
        UICamera.Click(view.btn);
        // The AUTOPLAY request may go out after a delay, so RunUntil waits with a limit of 10.
        Assert.True(Host.RunUntil(() => server.Requests.Count > sent, 10));
        bool repeating = Service.Get<AutoRepeatManager>().IsAutoRepeat;
        bool masked = view.mask.activeSelf;
        // The mask shown while repeating is the way to stop; clicking it must both end the repeat
        // and hide the mask.
        UICamera.Click(view.mask);
        bool stopped = !Service.Get<AutoRepeatManager>().IsAutoRepeat && !view.mask.activeSelf;
        UnityEngine.Object.Destroy(parent);
        EngineLoop.RunFrame();
        user.dailyBossData = before;
        user.autoplayUsageCountOfDay = used;
        Assert.True(shown);
        Assert.True(repeating);
        Assert.True(masked);
        Assert.True(stopped);
        Assert.Equal("AUTOPLAY", server.Requests[sent].Command);
        Assert.Equal(7, server.Requests[sent].Params.GetInt("dungeonId"));
    }

    [Fact]
    public void WithNoChanceLeftAClickOnlyTellsSoAndRemainingNeverGoesBelowZero()
    {
        UserData user = Service.Get<UserData>();
        DailyBossData before = user.dailyBossData;
        int used = user.autoplayUsageCountOfDay;
        AutoRepeatManager manager = Service.Get<AutoRepeatManager>();
        // Usage is set two past the maximum, so a remaining count taken as maximum minus usage
        // would be -2. The test expects Remaining to stay at 0.
        user.autoplayUsageCountOfDay = manager.MaxChance() + 2;
        GameObject parent = new GameObject("briefing");
        AutoRepeatButtonView view = Button(parent, true);
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        UICamera.Click(view.btn);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        int remaining = manager.Remaining;
        bool repeating = manager.IsAutoRepeat;
        UnityEngine.Object.Destroy(parent);
        EngineLoop.RunFrame();
        user.dailyBossData = before;
        user.autoplayUsageCountOfDay = used;
        Assert.Equal(0, remaining);
        Assert.False(repeating);
        // Exactly one popup with the not-enough-chance text is expected, and no repeat must have
        // started.
        Assert.Equal(Localization.Get("NOT_ENOUGH_CHANCE_AUTO_PLAY"), Assert.Single(popups).content);
    }

    [Fact]
    public void TheButtonIsHiddenForADungeonNotYetCompleted()
    {
        UserData user = Service.Get<UserData>();
        DailyBossData before = user.dailyBossData;
        GameObject parent = new GameObject("briefing");
        // Dungeon 7 is not in the completed list here, so the button is expected to stay inactive.
        AutoRepeatButtonView view = Button(parent, false);
        bool shown = view.gameObject.activeSelf;
        UnityEngine.Object.Destroy(parent);
        EngineLoop.RunFrame();
        user.dailyBossData = before;
        Assert.False(shown);
    }
}
