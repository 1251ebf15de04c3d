using drataTo.Utils.Core;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The crusade map: nodes the server pushes and treasures it opens.
[Collection("game")]
public class CrusadeTests
{
    readonly GameServer server;

    public CrusadeTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void PushedNodesBecomeTheRegisteredCrusadeDataEachTime()
    {
        SFSObject first = new SFSObject();
        first.PutIntArray("nodes", new int[] { 1, 2 });
        Send("NOTIFY_NEW_CRUSADE_NODES", first);
        CrusadeData one = Service.Get<CrusadeData>();
        SFSObject second = new SFSObject();
        second.PutIntArray("nodes", new int[] { 3 });
        Send("NOTIFY_NEW_CRUSADE_NODES", second);
        Assert.Equal(new int[] { 1, 2 }, one.nodes);
        Assert.Equal(new int[] { 3 }, Service.Get<CrusadeData>().nodes);
    }
}
