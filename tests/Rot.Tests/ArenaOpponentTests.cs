/*
 * Builds one ArenaOpponentView by hand on an inactive GameObject under MainBoostrap, wiring its
 * fight button, avatar and labels before activating it. Each test shows the same opponent, listens
 * on a SignalManager signal, clicks, and checks what the signal carried. The listener is removed
 * right after the click. Dispose destroys the row and restores the showArenaFormationParameter
 * saved at construction, because the fight click overwrites that shared value.
 */
using System;
using drataTo.Utils.Core;
using rot.main;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using UnityEngine;
using Xunit;

// One opponent row of the arena popup: its labels, the fight button and the avatar tap.
[Collection("game")]
public class ArenaOpponentTests : IDisposable
{
    readonly GameObject row = new GameObject("ArenaOpponent");
    readonly ArenaOpponentView view;
    /// <summary>
    /// Only the id o7 and the name Foe are checked by the tests; the other arguments are null or
    /// small fixed numbers.
    /// </summary>
    readonly ArenaOpponentData foe = new ArenaOpponentData("o7", "Foe", null, 3, 9, null, null);
    readonly ShowArenaFormationParameter savedParam = Service.Get<GameStaticData>().showArenaFormationParameter;

    public ArenaOpponentTests()
    {
        // The row stays inactive while fields are assigned, since Unity holds off a component's
        // start-up on an inactive object until it is activated. Activating at the end and running
        // a frame lets the view start with every field set.
        row.SetActive(false);
        row.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = row.AddComponent<ArenaOpponentView>();
        view.btn_fight = new GameObject("btn_fight");
        view.btn_fight.transform.parent = row.transform;
        view.avatar = new GameObject("avatar").AddComponent<UITexture>();
        view.avatar.transform.parent = row.transform;
        view.lb_name = row.AddComponent<UILabel>();
        view.lb_rank = new GameObject("rank").AddComponent<UILabel>();
        view.lb_power = new GameObject("power").AddComponent<UILabel>();
        row.SetActive(true);
        EngineLoop.RunFrame();
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(row);
        Service.Get<GameStaticData>().showArenaFormationParameter = savedParam;
    }

    [Fact]
    public void TheRowShowsTheOpponentAndItsFightButtonOpensTheFormationForAnAttackOnIt()
    {
        ArenaOpponentView opened = null;
        Action<ArenaOpponentView> listen = v => opened = v;
        Service.Get<SignalManager>().showArenaFormationPopupSignal.AddListener(listen);
        view.Show(foe);
        UICamera.Click(view.btn_fight);
        // Removing the listener before the asserts means it is always detached, even when an
        // assert then fails.
        Service.Get<SignalManager>().showArenaFormationPopupSignal.RemoveListener(listen);
        Assert.Equal("Foe", view.lb_name.text);
        Assert.Same(view, opened);
        ShowArenaFormationParameter param = Service.Get<GameStaticData>().showArenaFormationParameter;
        // The fight click records an attack on this opponent in the shared GameStaticData
        // parameter, which Dispose puts back.
        Assert.Equal(Purpose.ARENA_ATTACK, param.team);
        Assert.Equal("o7", param.opponentId);
    }

    [Fact]
    public void TheAvatarTapAsksForTheOpponentsInfo()
    {
        ArenaOpponentData asked = null;
        Action<ArenaOpponentData> listen = d => asked = d;
        Service.Get<SignalManager>().showArenaUserInfoSignal.AddListener(listen);
        view.Show(foe);
        UICamera.Click(view.avatar.gameObject);
        Service.Get<SignalManager>().showArenaUserInfoSignal.RemoveListener(listen);
        Assert.Same(foe, asked);
    }
}
