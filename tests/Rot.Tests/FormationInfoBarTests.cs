/*
 * Both tests follow the real UI path: the second arena popup's fight button, then the arena
 * formation popup, then its formation button. They run one engine frame after each click so the
 * next popup can appear. The first test reads the info popup's resource bar and power label; the
 * second clicks a formation button and waits for the server request. Each test hides the info
 * popup and the formation popup before any assertion, so a failing assertion still leaves the
 * shared game with neither popup open.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The formation info popup, opened from the arena formation's formation button, builds its resource
// bar when it wakes: the bar shows the popup's title and the user's gold, and the popup shows the team;
// each formation of the config has its button, and picking another asks the server for it.
[Collection("game")]
public class FormationInfoBarTests
{
    readonly Sfs2X.GameServer server;

    public FormationInfoBarTests(GameFixture game) { server = game.server; }

    [Fact]
    public void TheFormationInfoPopupOpensWithItsResourceBarShowingTheUsersGold()
    {
        Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        UICamera.Click(Object.FindObjectOfType<SecondArenaPopup>().btn_fight);
        EngineLoop.RunFrame();
        ArenaFormationPopup formation = Object.FindObjectOfType<ArenaFormationPopup>();
        UICamera.Click(formation.GetComponentInChildren<TeamFormationEditView>().btn_formation);
        EngineLoop.RunFrame();
        FormationInfoPopup info = Object.FindObjectOfType<FormationInfoPopup>();
        UserResourcesView bar = info.GetComponentInChildren<UserResourcesView>();
        // The values are copied into locals here because the popups are hidden before the
        // assertions run.
        bool shown = info.gameObject.activeSelf;
        string power = info.lb_power.text;
        NGUITools.SetActive(info.gameObject, false);
        formation.Hide();
        Assert.True(shown);
        Assert.Equal(Utils.NumberFormat(Service.Get<UserData>().gold), bar.goldLb.text);
        Assert.Equal("Formation", bar.tittle.text);
        Assert.StartsWith("Power: ", power);
    }

    [Fact]
    public void PickingTheSecondFormationAsksForItForTheAttackTeam()
    {
        Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        UICamera.Click(Object.FindObjectOfType<SecondArenaPopup>().btn_fight);
        EngineLoop.RunFrame();
        ArenaFormationPopup formation = Object.FindObjectOfType<ArenaFormationPopup>();
        UICamera.Click(formation.GetComponentInChildren<TeamFormationEditView>().btn_formation);
        EngineLoop.RunFrame();
        FormationInfoPopup info = Object.FindObjectOfType<FormationInfoPopup>();
        FormationSelectionButtonView[] buttons = info.GetComponentsInChildren<FormationSelectionButtonView>();
        // Counting requests before the click makes index sent point at the first request the click
        // caused.
        int sent = server.Requests.Count;
        UICamera.Click(buttons[1].gameObject);
        // The request can arrive frames after the click, so the host runs until the count grows,
        // with 10 passed as its limit.
        UnityHost.Host.RunUntil(() => server.Requests.Count > sent, 10);
        NGUITools.SetActive(info.gameObject, false);
        formation.Hide();
        Assert.Equal(2, buttons.Length);
        Sfs2X.GameServer.Request request = server.Requests[sent];
        Assert.Equal("UPDATE_FORMATION", request.Command);
        // The second button, at index 1, asks for formation id 2, and the team id is the arena
        // attack purpose.
        Assert.Equal(2, request.Params.GetInt("formationId"));
        Assert.Equal((int)Purpose.ARENA_ATTACK, request.Params.GetInt("teamId"));
    }
}
