using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The Tower of Devils start: the floor's request and the server's go-ahead that enters the tower battle.
[Collection("game")]
public class TowerStartTests
{
    readonly GameServer server;

    public TowerStartTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void AFloorsStartSendsTheTowerAndFloorAndTheReplyEntersTheTowerArena()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        string battle = statics.battleID;
        SessionStateTests.Signal<SendStartTowerOfDevilRequest>().Dispatch(new StartTowerOfDevilParameter(2, 5));
        GameServer.Request sent = server.Requests.FindLast(r => r.Command == "TOWER_START_BATTLE");
        string node = null;
        Action<string> onNode = n => node = n;
        Service.Get<SignalManager>().goToNodeSignal.AddListener(onNode);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "t7");
        reply.PutInt("seed", 3);
        try
        {
            server.Respond("TOWER_START_BATTLE", reply);
            EngineLoop.RunFrame();
            Assert.Equal(2, sent.Params.GetInt("tower"));
            Assert.Equal(5, sent.Params.GetInt("floor"));
            Assert.Equal("t7", statics.battleID);
            Assert.Equal("TowerArena", node);
        }
        finally
        {
            Service.Get<SignalManager>().goToNodeSignal.RemoveListener(onNode);
            statics.battleID = battle;
            statics.isInLoadingScene = false;
            foreach (rot.main.view.LoadingScreenView screen in GameObject.FindObjectsOfType<rot.main.view.LoadingScreenView>()) GameObject.Destroy(screen.gameObject);
        }
    }
}
