/*
 * Opens f1's profile through its signal, clicks the clover button and checks the SEND_CLOVER
 * request for f1. It then plays success replies to see when the button locks. The user's friends
 * are replaced with f1 and f2, none yet sent, and Dispose restores them and hides the popup.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityEngine;
using Xunit;

// A friend's profile: sending the day's clover, and the button locking once the send succeeds.
[Collection("game")]
public class FriendInfoTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly rot.net.FriendData savedFriends;
    readonly int savedClover;

    public FriendInfoTests(GameFixture game)
    {
        server = game.server;
        savedFriends = user.friendData;
        savedClover = user.clover;
        user.friendData = new rot.net.FriendData { friendDetails = new[] { new FriendDetail { userId = "f1" }, new FriendDetail { userId = "f2" } }, cloverSentUserIds = new string[0] };
        user.clover = 0;
    }

    public void Dispose()
    {
        user.friendData = savedFriends;
        user.clover = savedClover;
        UnityEngine.Object.FindObjectOfType<FriendInfoPopup>()?.gameObject.SetActive(false);
    }

    [Fact]
    public void SendingACloverFromTheProfileLocksItsButtonOnlyWhenThatFriendsSendSucceeds()
    {
        Service.Get<SignalManager>().showFriendInfoSignal.Dispatch(new global::FriendData { userId = "f1", displayName = "Ann" }, new EventDelegate());
        FriendInfoPopup popup = UnityEngine.Object.FindObjectOfType<FriendInfoPopup>();
        Assert.Equal("Ann", popup.lb_name.text);
        Assert.True(popup.btn_clover.activeSelf);
        Assert.False(popup.btn_hideClover.activeSelf);

        UICamera.Click(popup.btn_clover);
        GameServer.Request last = server.Requests[server.Requests.Count - 1];
        Assert.Equal("SEND_CLOVER", last.Command);
        Assert.Equal("f1", last.Params.GetUtfString("friendId"));

        // A success signal for a different friend, f2, must leave f1's clover button active.
        Service.Get<SignalManager>().sendCloverSuccesSignal.Dispatch("f2");
        Assert.True(popup.btn_clover.activeSelf);
        // The service's own success handler is what locks the button: it shows the hidden-clover
        // button and fills the cooldown label.
        Service.Get<FriendTelvoDexager>().OnSendCloverSucces();
        Assert.False(popup.btn_clover.activeSelf);
        Assert.True(popup.btn_hideClover.activeSelf);
        Assert.NotEqual(string.Empty, popup.lb_cooldown.text);
    }
}
