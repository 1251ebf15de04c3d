/*
 * Tests the server's notice that the player's guild was disbanded: what happens to the guild data,
 * and whether the player gets a popup, a scene change or only a log, depending on the current
 * scene. Disband swaps in the given guild data and scene and listens for error popups and
 * main-scene loads. It then pushes NOTIFY_DISBANDED_GUILD for guild 7 through the fixture server,
 * presses OK on every popup and puts everything back. The tests then inspect the data object they
 * passed in, which the handler changed in place.
 */
using System;
using System.Collections.Generic;
using UserGuildData = Assets.Scripts.net.model.userdata.UserGuildData;
using GuildJoiningRequest = Assets.Scripts.net.model.userdata.GuildJoiningRequest;
using BaseActionLog = Assets.Scripts.net.model.userdata.BaseActionLog;
using DisbandGuildActionLog = Assets.Scripts.net.model.userdata.DisbandGuildActionLog;
using Guild = Assets.Scripts.net.model.userdata.Guild;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The notice that my guild was disbanded: the guild is gone, and I am told by where I am.
[Collection("game")]
public class GuildDisbandTests
{
    /// <summary>
    /// The fixture's fake server; Respond hands a command and payload to the client as if the
    /// server had sent it.
    /// </summary>
    readonly GameServer server;

    public GuildDisbandTests(GameFixture game)
    {
        server = game.server;
    }

    // Sends the notice while in the scene; returns the popups shown and how often the main scene was asked for after OK.
    List<ErrorPopupParameter> Disband(SceneType scene, UserGuildData guildData, out int mainScene)
    {
        UserData user = Service.Get<UserData>();
        UserGuildData kept = user.userGuildData;
        user.userGuildData = guildData;
        GameStaticData statics = Service.Get<GameStaticData>();
        SceneType keptScene = statics.currentScene;
        statics.currentScene = scene;
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        // Popups are collected rather than shown, so the test can count them and run their
        // callbacks.
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        int loads = 0;
        Action onLoad = () => loads++;
        SignalManager signals = Service.Get<SignalManager>();
        signals.showErrorPopupSignal.AddListener(onPopup);
        signals.loadMainSceneSignal.AddListener(onLoad);
        SFSObject push = new SFSObject();
        push.PutInt("guildId", 7);
        server.Respond("NOTIFY_DISBANDED_GUILD", push);
        // Three frames let the pushed notice be handled before the popups are read.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        // Running each callback stands in for pressing OK, which is when a main-scene load may be
        // dispatched.
        foreach (ErrorPopupParameter p in popups) p.callback.Execute();
        // Listeners, scene and guild data are restored before returning so later tests in the
        // "game" collection start from the original state.
        signals.showErrorPopupSignal.RemoveListener(onPopup);
        signals.loadMainSceneSignal.RemoveListener(onLoad);
        statics.currentScene = keptScene;
        user.userGuildData = kept;
        mainScene = loads;
        return popups;
    }

    /// <summary>
    /// Guild id 7 matches the pushed guildId, and the empty request and log arrays let a test see
    /// exactly what the handler adds.
    /// </summary>
    static UserGuildData Member()
    {
        return new UserGuildData { guildId = 7, joinedGuild = new Guild { id = 7, name = "Wolves" }, guildJoiningRequests = new GuildJoiningRequest[0], logs = new BaseActionLog[0] };
    }

    [Fact]
    public void InTheGuildSceneTheGuildIsClearedAndOkGoesToTheMainScene()
    {
        UserGuildData data = Member();
        int mainScene;
        // In the guild home town the guild is cleared to null with id -1, one popup is shown, OK
        // loads the main scene once and no log is added.
        ErrorPopupParameter popup = Assert.Single(Disband(SceneType.GUILD_HOME_TOWN, data, out mainScene));
        Assert.Null(data.joinedGuild);
        Assert.Equal(-1, data.guildId);
        Assert.Equal(LocalizationText.GUILD_DISBAND_ACTION_LOG, popup.content);
        Assert.Equal(1, mainScene);
        Assert.Empty(data.logs);
    }

    [Fact]
    public void OnTheMainScreenOkStaysAndElsewhereItIsOnlyLogged()
    {
        UserGuildData onMain = Member();
        int mainScene;
        // On the main scene the popup still appears but OK loads nothing; on the world map there
        // is no popup, only one DisbandGuildActionLog.
        Assert.Single(Disband(SceneType.MAIN, onMain, out mainScene));
        Assert.Equal(0, mainScene);
        UserGuildData elsewhere = Member();
        Assert.Empty(Disband(SceneType.WORLDMAP, elsewhere, out mainScene));
        Assert.Null(elsewhere.joinedGuild);
        Assert.IsType<DisbandGuildActionLog>(Assert.Single(elsewhere.logs));
    }
}
