using drataTo.Utils.Core;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Chat, friends and the mailbox, as the server stand-in pushes and answers them.
[Collection("game")]
public class ChatFriendsMailTests
{
    readonly GameServer server;

    public ChatFriendsMailTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    static SFSObject Request(string from, string name)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("fromUserId", from);
        o.PutUtfString("displayName", name);
        o.PutInt("level", 3);
        return o;
    }

    [Fact]
    public void AFriendRequestGoesFirstAndReplacesAnOlderOneFromTheSameUser()
    {
        UserData user = Service.Get<UserData>();
        rot.net.FriendData before = user.friendData;
        user.friendData = new rot.net.FriendData();
        Send("RECEIVE_FRIEND_REQUEST", Request("u1", "Ann"));
        Send("RECEIVE_FRIEND_REQUEST", Request("u2", "Bob"));
        Send("RECEIVE_FRIEND_REQUEST", Request("u1", "Ann2"));
        FriendRequest[] requests = user.friendData.requests;
        user.friendData = before;
        Assert.Equal(2, requests.Length);
        Assert.Equal("Ann2", requests[0].displayName);
        Assert.Equal("u2", requests[1].fromUserId);
    }
}
