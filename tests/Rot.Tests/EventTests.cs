using drataTo.Utils.Core;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Event data the server pushes and the event rewards it answers.
[Collection("game")]
public class EventTests
{
    readonly GameServer server;

    public EventTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void PushedFreeKeyDataReplacesTheEventsFreeKeyData()
    {
        UserData user = Service.Get<UserData>();
        EventData before = user.eventData;
        user.eventData = new EventData();
        SFSObject push = new SFSObject();
        push.PutIntArray("claimedIds", new int[] { 4, 7 });
        Send("NOTIFY_FREE_KEY", push);
        int[] claimed = user.eventData.freeKeyData.claimedIds;
        user.eventData = before;
        Assert.Equal(new int[] { 4, 7 }, claimed);
    }
}
