using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The formation info popup, opened from the arena formation's formation button, builds its resource
// bar when it wakes: the bar shows the popup's title and the user's gold, and the popup shows the team.
[Collection("game")]
public class FormationInfoBarTests
{
    public FormationInfoBarTests(GameFixture game) { }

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
        bool shown = info.gameObject.activeSelf;
        string power = info.lb_power.text;
        NGUITools.SetActive(info.gameObject, false);
        formation.Hide();
        Assert.True(shown);
        Assert.Equal(Utils.NumberFormat(Service.Get<UserData>().gold), bar.goldLb.text);
        Assert.Equal("Formation", bar.tittle.text);
        Assert.StartsWith("Power: ", power);
    }
}
