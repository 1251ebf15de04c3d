/*
 * Opens the tap popup for one ranked player in the constructor. xUnit runs the constructor before
 * every test, so each test gets the popup freshly filled for user u7, "Ann". The first test checks
 * the card and the friend request. The second checks that a visit asks for confirmation with the
 * player's name and id.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// Tapping a ranked player: the player's card, a friend request, or a visit to confirm.
[Collection("game")]
public class RankingTapPlayerTests
{
    readonly GameServer server;
    readonly RankingTapAddFriendPopup popup;

    public RankingTapPlayerTests(GameFixture game)
    {
        server = game.server;
        // A titleIndex of -1 leaves the title view hidden, as the first test asserts.
        GuildAccountRequestTests.Signal<ShowRankingTapAddFriendPopupSignal>().Dispatch(new RankingBoardItemData { userId = "u7", displayName = "Ann", userLevel = 12, titleIndex = -1 });
        popup = UnityEngine.Object.FindObjectOfType<RankingTapAddFriendPopup>();
    }

    [Fact]
    public void TheCardShowsThePlayerAndAFriendRequestGoesToThemAndCloses()
    {
        Assert.Equal("Ann", popup.lb_name.text);
        Assert.Equal("12", popup.lb_level.text);
        Assert.False(popup.titleView.gameObject.activeSelf);
        int from = server.Requests.Count;
        UICamera.Click(popup.btn_addfriend);
        EngineLoop.RunFrame();
        Assert.False(popup.gameObject.activeSelf);
        // Exactly one request follows the tap, and it is addressed to the tapped player's id.
        GameServer.Request sent = Assert.Single(server.Requests.Skip(from));
        Assert.Equal("SEND_FRIEND_REQUEST", sent.Command);
        Assert.Equal("u7", sent.Params.GetUtfString("toUserId"));
    }

    [Fact]
    public void AVisitAsksToConfirmWithTheNameAndId()
    {
        string[] asked = null;
        // Starts at CLONE, so finding SCENARIO_1 afterwards proves the confirm signal fired.
        Purpose purpose = Purpose.CLONE;
        Action<Purpose, string[], EventDelegate> listen = (p, s, e) => { purpose = p; asked = s; };
        Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.AddListener(listen);
        UICamera.Click(popup.btn_visit);
        Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.RemoveListener(listen);
        popup.gameObject.SetActive(false);
        Assert.Equal(Purpose.SCENARIO_1, purpose);
        Assert.Equal(new[] { "Ann", "u7" }, asked);
    }
}
