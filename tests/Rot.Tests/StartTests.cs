using System;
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

// The game started once, as the host example starts it, for every test of the class.
public class StartedGame : IDisposable
{
    public readonly GameServer server = Host.StartGame();

    public T Get<T>()
    {
        return ((MVCSContext)GameObject.Find("MainBoostrap").GetComponent<MainBoostrap>().context).injectionBinder.GetInstance<T>();
    }

    public void Dispose()
    {
        server.Stop();
    }
}

public class StartTests : IClassFixture<StartedGame>
{
    readonly StartedGame game;

    public StartTests(StartedGame game)
    {
        this.game = game;
    }

    [Fact]
    public void TheGameStartsLogsInAsAGuestAndTakesTheUserDataTheServerSends()
    {
        Assert.Single(game.server.Logins);
        Assert.Equal(Host.GuestName, game.server.Logins[0].UserName);
        Assert.Equal("Guest", game.server.Logins[0].Params.GetUtfString("loginMode"));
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
        game.server.Respond("RECEIVE_FRIEND_REQUEST", request);
        EngineLoop.RunFrame();
        Assert.Equal("Ann", Service.Get<UserData>().friendData.requests[0].displayName);
    }

    [Fact]
    public void AFailedStatusReachesTheStatusCommandOfItsRequestAndAnOkOneNothing()
    {
        string failure = null;
        game.Get<OnReadMessageFailSignal>().AddListener(text => failure = text);
        game.server.Respond("NOTIFY_API_STATUS", Status("READ_MESSAGE", StatusCode.OK));
        EngineLoop.RunFrame();
        Assert.Null(failure);
        game.server.Respond("NOTIFY_API_STATUS", Status("READ_MESSAGE", StatusCode.NOT_ENOUGH_KEY));
        EngineLoop.RunFrame();
        Assert.Equal(Localization.Get("NOT_ENOUGH_KEY"), failure);
    }

    static ISFSObject Status(string cmd, StatusCode code)
    {
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", cmd);
        status.PutInt("statusCode", (int)code);
        return status;
    }
}

public class MapEditorTests
{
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
        Assert.Contains("\"obstacles\":[12,13]", File.ReadAllText(saved));
    }
}
