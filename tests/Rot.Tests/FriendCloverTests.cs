/*
 * Each test starts from three friends, a, b and c, with b already sent clover and the user's
 * clover at zero. The constructor sets this up on the shared UserData, and Dispose restores it.
 * The tests drive FriendTelvoDexager directly and call OnSendCloverSucces by hand to play the
 * server's success reply. LastCloverTo reads the newest request to see which friend a send went
 * to.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityEngine;
using Xunit;

// Sending clover to friends, one or all, and keeping track of who has had one today.
[Collection("game")]
public class FriendCloverTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly rot.net.FriendData savedFriends;
    readonly int savedClover;
    readonly FriendTelvoDexager friends = Service.Get<FriendTelvoDexager>();

    public FriendCloverTests(GameFixture game)
    {
        server = game.server;
        savedFriends = user.friendData;
        savedClover = user.clover;
        user.friendData = new rot.net.FriendData
        {
            friendDetails = new[] { new FriendDetail { userId = "a" }, new FriendDetail { userId = "b" }, new FriendDetail { userId = "c" } },
            cloverSentUserIds = new[] { "b" }
        };
        user.clover = 0;
    }

    public void Dispose()
    {
        user.friendData = savedFriends;
        user.clover = savedClover;
        // The confirm test leaves the send-all flag true, and this service is shared by every
        // test, so it is reset here.
        friends.isSendAllClover = false;
    }

    /// <summary>
    /// Returns the friend id of the newest request, or null when that request is not SEND_CLOVER.
    /// </summary>
    string LastCloverTo()
    {
        GameServer.Request last = server.Requests[server.Requests.Count - 1];
        return last.Command == "SEND_CLOVER" ? last.Params.GetUtfString("friendId") : null;
    }

    [Fact]
    public void SendingToAllGoesToEachFriendNotYetSentInTurnAndRecordsThem()
    {
        string succeeded = null;
        Action<string> listen = id => succeeded = id;
        Service.Get<SignalManager>().sendCloverSuccesSignal.AddListener(listen);
        friends.SendAllClover();
        // Send-all skips b, which is already recorded, and starts with a; the next send waits for
        // a's success.
        Assert.Equal("a", LastCloverTo());
        friends.OnSendCloverSucces();
        Assert.Equal("a", succeeded);
        // a is appended after the b that was already there, so the list keeps the order of sends.
        Assert.Equal(new[] { "b", "a" }, user.friendData.cloverSentUserIds);
        Assert.Equal("c", LastCloverTo());
        int sent = server.Requests.Count;
        // Once c succeeds no friend is left unsent, so the request count must stay the same.
        friends.OnSendCloverSucces();
        Service.Get<SignalManager>().sendCloverSuccesSignal.RemoveListener(listen);
        Assert.Equal(sent, server.Requests.Count);
        Assert.True(friends.IsSendClover("a"));
        Assert.True(friends.IsSendClover("c"));
    }

    [Fact]
    public void ASingleSendDoesNotGoOnToTheNextFriend()
    {
        friends.SendClover("c");
        Assert.Equal("c", LastCloverTo());
        int sent = server.Requests.Count;
        friends.OnSendCloverSucces();
        Assert.Equal(sent, server.Requests.Count);
        Assert.Contains("c", user.friendData.cloverSentUserIds);
    }

    [Fact]
    public void OverTheCloverLimitNothingIsSentUntilThePlayerConfirms()
    {
        // With 100 clover the user is over the limit, so send-all only raises a confirm popup
        // until onConfirm runs.
        user.clover = 100;
        ConfirmPopupParameter asked = null;
        Action<ConfirmPopupParameter> listen = p => asked = p;
        Service.Get<SignalManager>().showConfirmPopupSignal.AddListener(listen);
        int sent = server.Requests.Count;
        friends.SendAllClover();
        Service.Get<SignalManager>().showConfirmPopupSignal.RemoveListener(listen);
        Assert.NotNull(asked);
        Assert.Equal(sent, server.Requests.Count);
        asked.onConfirm.Execute();
        Assert.Equal("a", LastCloverTo());
        Assert.True(friends.isSendAllClover);
    }

    [Fact]
    public void OnlyFriendsNotYetSentCanBeSentClover()
    {
        Assert.False(friends.IsSendClover("a"));
        Assert.True(friends.IsSendClover("b"));
        // An id that is not among the friends, here stranger, also counts as sent.
        Assert.True(friends.IsSendClover("stranger"));
    }
}
