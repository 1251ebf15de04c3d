/*
 * Tests the foe's arena team bar. A world with one "a" unit and two "e" units is set up, and the
 * view is given its widgets while inactive, then started. Its labels and slider must show the foe
 * team's name, power and summed health. Removing a unit must update the sum. Dispose puts back the
 * previous world and start parameter.
 */
using System;
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.parameter;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The arena's team bars: a side's name and power, and its units' health summed as they fall.
[Collection("game")]
public class PvpTeamStatsTests : IDisposable
{
    readonly EntityWorld savedWorld = Service.Get<EntityWorld>();
    readonly StartPvPParameter savedStart = Service.Get<GameStaticData>().startPvPParameter;
    /// <summary>
    /// A private world; Dispose restores the saved one or clears the service if none was set.
    /// </summary>
    readonly EntityWorld world = new EntityWorld(false, true, false);
    GameObject bar;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(bar);
        if (savedWorld != null) Service.Set(savedWorld); else Service.Unset<EntityWorld>();
        Service.Get<GameStaticData>().startPvPParameter = savedStart;
    }

    static TeamWithFormationBuffTelvoDexager Team(string name)
    {
        TeamWithFormationBuffTelvoDexager team = new TeamWithFormationBuffTelvoDexager { name = name, avatar = "1" };
        // An empty team, which is why the power label is expected to read "0".
        team.ChangeTeam(new List<HeroData>(), new List<int>(), new List<int>(), 1, 0);
        return team;
    }

    Entity Unit(string group, float max, float cur)
    {
        Entity e = world.CreateEntity();
        e.Group = group;
        e.AddComponent(new HealthComponent(max) { CurHealth = cur });
        return e;
    }

    [Fact]
    public void TheFoeBarNamesTheFoeAndSumsOnlyItsLivingUnits()
    {
        Service.Set(world);
        Service.Get<GameStaticData>().startPvPParameter = new StartPvPParameter(Team("me"), Team("them"), "Arena");
        // The "a" unit belongs to the other side and must not count. The foe units sum to 300 of
        // 500 + 400 = 900 health, so the bar is 1/3.
        Unit("a", 1000, 1000);
        Entity hit = Unit("e", 500, 300);
        Unit("e", 400, 0);
        bar = new GameObject("foe");
        // Kept inactive until every widget is assigned, so the view starts with all of them in
        // place.
        bar.SetActive(false);
        bar.transform.parent = GameObject.Find("MainBoostrap").transform;
        PvpTeamStatsView view = bar.AddComponent<PvpTeamStatsView>();
        view.type = PvpTeamStatsView.TeamType.Foe;
        view.hpBar = bar.AddComponent<UISlider>();
        view.hpLabel = new GameObject("hp").AddComponent<UILabel>();
        view.nameLabel = new GameObject("name").AddComponent<UILabel>();
        view.bpLabel = new GameObject("bp").AddComponent<UILabel>();
        view.avatarIcon = new GameObject("avatar").AddComponent<UITexture>();
        bar.SetActive(true);
        EngineLoop.RunFrame();
        Assert.Equal("them", view.nameLabel.text);
        Assert.Equal("0", view.bpLabel.text);
        Assert.Equal("300/900", view.hpLabel.text);
        Assert.Equal(1f / 3f, view.hpBar.value, 3);
        // Deleting the damaged unit leaves only the dead one, so 0 of the 900 remains.
        world.DeleteEntity(hit);
        world.Update();
        EngineLoop.RunFrame();
        Assert.Equal("0/900", view.hpLabel.text);
    }
}
