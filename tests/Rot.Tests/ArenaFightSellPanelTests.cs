/*
 * Drives two UI flows through the shared game fixture. The first dispatches the second-arena popup
 * signal and clicks its Fight button. It then checks that the formation popup is shown with the
 * attack team chosen, and that a leaderboard request goes out with the current season id. The
 * second dispatches the sell-panel signal with a new anchor object, sets the bar up for equipment,
 * and checks that it is anchored to that object with only the sell button showing. Both tests read
 * what they need before tearing down what they opened, so the asserts run after cleanup.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;
using Sfs2X;
using UnityEngine;
using Xunit;

// The second arena's Fight opens the current formation and asks for the season's leaderboard; the
// inventory's sell bar is built at its anchor.
[Collection("game")]
public class ArenaFightSellPanelTests
{
    readonly GameServer server;

    public ArenaFightSellPanelTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void FightInTheSecondArenaShowsTheAttackTeamAndAsksForTheSeasonsLeaderboard()
    {
        Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        SecondArenaPopup popup = UnityEngine.Object.FindObjectOfType<SecondArenaPopup>();
        // Counting requests before the click lets the test look only at what this click sent,
        // since the fixture's server keeps requests from earlier tests.
        int before = server.Requests.Count;
        UICamera.Click(popup.btn_fight);
        EngineLoop.RunFrame();
        // SingleOrDefault yields null when no such request was sent, and also throws if the click
        // sent more than one.
        GameServer.Request asked = server.Requests.Skip(before).SingleOrDefault(r => r.Command == "CHECK_OUT_SECOND_ARENA_LEADER_BOARD");
        ArenaFormationPopup formation = UnityEngine.Object.FindObjectOfType<ArenaFormationPopup>();
        bool shown = formation.gameObject.activeSelf;
        // The popup is hidden before the asserts so that a failing assert does not leave it open
        // for later tests.
        formation.Hide();
        Assert.True(shown);
        Assert.Equal(Purpose.ARENA_ATTACK, Service.Get<GameStaticData>().heroInfoTeamID);
        Assert.Equal(Service.Get<UserData>().userSecondArenaData.currentSeason.id, asked.Params.GetInt("seasonId"));
    }

    [Fact]
    public void TheSellBarIsBuiltAtItsAnchorWithItsCancelButtonHidden()
    {
        GameObject anchor = new GameObject("inventory");
        anchor.transform.parent = GameObject.Find("MainBoostrap").transform;
        GuildAccountRequestTests.Signal<rot.main.signals.InstantiateInventorySellPanelSignal>().Dispatch(SellSource.EQUIPMENT_POPUP, anchor);
        InventorySellPanelView bar = anchor.GetComponentInChildren<InventorySellPanelView>();
        bar.Setup(CollectType.EQUIPMENT);
        Transform anchoredTo = bar.container.GetComponent<UIWidget>().leftAnchor.target;
        bool sellShown = bar.btn_sell.activeSelf, cancelShown = bar.btn_cancelSell.activeSelf;
        // The values the asserts need are captured first; the frame run afterwards lets Unity's
        // deferred Destroy take effect.
        UnityEngine.Object.Destroy(anchor);
        EngineLoop.RunFrame();
        Assert.Equal(anchor.transform, anchoredTo);
        Assert.True(sellShown);
        Assert.False(cancelShown);
    }
}
