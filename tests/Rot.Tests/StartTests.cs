/*
 * Checks the game after the fixture has started it against its web host and game server. It covers
 * the sign-in requests, the guest login and its user data, and a pushed reply reaching its
 * command. It also checks that status replies are routed by the command they name, and that the
 * map editor loads and saves a sample map. The fixture's server records the logins and requests
 * the client sent, and Respond pushes a message to the client.
 */
using System.IO;
using drataTo.Utils.Core;
using rot.main;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.context.impl;
using UnityEngine;
using UnityHost;
using Xunit;

// The engine stand-in, the service locator and the cross-context bindings are process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test class in the game collection shares the GameFixture passed to the constructor, so
/// state left by one test is seen by the next.
/// </summary>
[Collection("game")]
public class StartTests
{
    readonly GameServer server;

    public StartTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TheGameStartsLogsInAsAGuestAndTakesTheUserDataTheServerSends()
    {
        // The sign-in screen fetched the app config, the server list, the asset versions and the texts.
        Assert.Equal(new[] { "/app_config", "/server_list?version=1.0.0", "/static/AssetsVersionConfig.txt", "/static/Text/Localization.android.unity3d" }, Host.Web.Requests.GetRange(0, 4).ToArray());
        Assert.Equal("http://localhost:8080/static", Service.Get<GameStaticData>().GetStaticUrl());
        Assert.Equal(2, Service.Get<LoginTelvoDexager>().GetServerList().Count);
        // The player went through the terms, the start screen and the platform choice.
        Assert.True(PlayerPrefsX.GetBool(PlayerPrefsX.TERM_OF_SERVICE, false));
        // Logins[0] is the first login the server saw, so this checks the guest login made at
        // start.
        Assert.Equal(Host.GuestName, server.Logins[0].UserName);
        Assert.Equal("Guest", server.Logins[0].Params.GetUtfString("loginMode"));
        UserData user = Service.Get<UserData>();
        Assert.NotNull(user);
        Assert.Equal("guest-1", user.userId);
        Assert.Equal("Guest", user.name);
        Assert.Equal(500, user.gold);
    }

    [Fact]
    public void AReplyReachesItsCommand()
    {
        SFSObject request = new SFSObject();
        request.PutUtfString("fromUserId", "friend-2");
        request.PutUtfString("displayName", "Ann");
        server.Respond("RECEIVE_FRIEND_REQUEST", request);
        // A frame is run so the pushed message is dispatched to its command before the friend data
        // is read.
        EngineLoop.RunFrame();
        Assert.Equal("Ann", Service.Get<UserData>().friendData.requests[0].displayName);
    }

    [Fact]
    public void AFailedStatusReachesTheStatusCommandOfItsRequestAndAnOkOneNothing()
    {
        string failure = null;
        MVCSContext context = (MVCSContext)GameObject.Find("MainBoostrap").GetComponent<MainBoostrap>().context;
        // The fail signal is taken from the main context's injection binder, where the command for
        // the read message request reports its failure text.
        context.injectionBinder.GetInstance<OnReadMessageFailSignal>().AddListener(text => failure = text);
        server.Respond("NOTIFY_API_STATUS", Status("READ_MESSAGE", StatusCode.OK));
        EngineLoop.RunFrame();
        // An OK status for READ_MESSAGE reaches no failure listener.
        Assert.Null(failure);
        server.Respond("NOTIFY_API_STATUS", Status("READ_MESSAGE", StatusCode.NOT_ENOUGH_KEY));
        EngineLoop.RunFrame();
        // The failure text is the localized name of the status code, here NOT_ENOUGH_KEY.
        Assert.Equal(Localization.Get("NOT_ENOUGH_KEY"), failure);
    }

    [Fact]
    public void TheMapEditorLoadsItsMapAndSavesItBack()
    {
        MapData map = Host.StartMapEditor(Host.SampleMap);
        Assert.Equal(6, map.lengthX);
        Assert.Equal(MapCellType.OBSTACLE, map.GetCellByXZ(3, 1).Type);
        Assert.Equal(CellTriggerType.DESTINATION, map.GetCellByXZ(5, 2).TriggerType);
        // A wave's spawn points are ordered by their cells' order, not by their place in the file.
        Assert.Equal(3, map.enemySpawnPositions[1][0].Z);
        string saved = Path.Combine(Application.persistentDataPath, "Config/Maps/" + Host.SampleMap + ".txt");
        // The saved file lists the obstacles as 12 and 13.
        Assert.Contains("\"obstacles\":[12,13]", File.ReadAllText(saved));
    }

    /// <summary>
    /// Builds a NOTIFY_API_STATUS body: cmd names the request the status belongs to, and statusCode
    /// carries the enum as an int.
    /// </summary>
    static ISFSObject Status(string cmd, StatusCode code)
    {
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", cmd);
        status.PutInt("statusCode", (int)code);
        return status;
    }
}
