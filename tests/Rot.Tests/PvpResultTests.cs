/*
 * Tests the second arena's result panel, built from its prefab under the bootstrap object. The
 * panel must stay hidden until the popup signal, then show the rewards and the point change. It
 * must show the winner's rank card on top. The constructor swaps in a foe, a rule system and, if
 * missing, a damage manager, and Dispose restores each of them.
 */
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net.model;
using rot.net.model.receive;
using UnityEngine;
using Xunit;

// The second arena's result panel, as the PvP interface puts it up: hidden until the result pops up,
// then the points won or lost and the two rank cards, the winner's on top.
[Collection("game")]
public class PvpResultTests : IDisposable
{
    /// <summary>
    /// Parented under MainBoostrap in the constructor, so the view sits in the running scene.
    /// </summary>
    readonly GameObject root = new GameObject("PvpInterface");
    readonly PvpResultView view;
    /// <summary>
    /// The shared values replaced below are saved as fields so Dispose can restore them.
    /// </summary>
    readonly ArenaOpponentData savedOpponent = Service.Get<ArenaCacheData>().secondArenaOpponentData;
    readonly PvpDamageManager savedDamage = Service.Get<PvpDamageManager>();
    readonly rot.main.systems.NormalSceneRuleSystem savedRules = Service.Get<GameModeData>().RuleSystem;

    public PvpResultTests()
    {
        root.transform.parent = GameObject.Find("MainBoostrap").transform;
        view = NGUITools.AddChild(root, Resources.Load<GameObject>("GUIPrefabs/Result/PvPResult")).GetComponent<PvpResultView>();
        // One frame lets the panel set itself up, which leaves it hidden.
        EngineLoop.RunFrame();
        // A damage manager is added only when none exists, and Dispose removes only that one.
        if (savedDamage == null) Service.Set<PvpDamageManager>(new PvpDamageManager());
        Service.Get<GameModeData>().RuleSystem = new rot.main.systems.NormalSceneRuleSystem(true);
        ArenaOpponentData foe = new ArenaOpponentData("o2", "Foe", null, 3, 40, null, null);
        // The foe's 900 points must appear on the top card when the player loses.
        foe.secondArenaPoint = 900;
        Service.Get<ArenaCacheData>().secondArenaOpponentData = foe;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
        Service.Get<ArenaCacheData>().secondArenaOpponentData = savedOpponent;
        if (savedDamage == null) Service.Unset<PvpDamageManager>();
        Service.Get<GameModeData>().RuleSystem = savedRules;
    }

    static RecSecondArenaEnd End(bool win)
    {
        BattleLog log = new BattleLog();
        log.win = win;
        // With +15 points and 1015 after the battle, a win reads "1015 ([3DFF00]+15[-])" and a
        // loss reads "1015 (-[FF0000]15[-])".
        log.attackerArenaPointAdjustment = 15;
        log.attackerPostBattleArenaPoint = 1015;
        log.defenderDisplayName = "Foe";
        return new RecSecondArenaEnd { battleLog = log, currentRank = 12, currentArenaPoint = 1015 };
    }

    [Fact]
    public void TheResultStaysHiddenUntilItPopsUpThenShowsTheWinAndPutsMeOnTop()
    {
        Assert.False(view.gameObject.activeSelf);
        SessionStateTests.Signal<PopupResultSignal>().Dispatch();
        RecSecondArenaEnd end = End(true);
        end.rewards = new[] { new ItemInfo { type = ItemInfo.Type.Gold, quantity = 300 }, new ItemInfo { type = ItemInfo.Type.Gem, quantity = 5 } };
        SessionStateTests.Signal<SetupSecondArenaResultSignal>().Dispatch(end);
        Assert.True(view.gameObject.activeSelf);
        // The reward views must list gold 300, then gem 5, in the order given.
        Assert.Equal(new[] { "300", "5" }, System.Array.ConvertAll(view.GetComponentsInChildren<RewardInfoView>(), r => r.label.text));
        Assert.Equal("1015 ([3DFF00]+15[-])", view.arenaPointLabel.text);
        Assert.Equal(Service.Get<UserData>().name, view.highRank.nameLabel.text);
        Assert.Equal("Foe", view.lowRank.nameLabel.text);
    }

    [Fact]
    public void ALossShowsThePointsLostInRedAndPutsTheOpponentOnTop()
    {
        SessionStateTests.Signal<SetupSecondArenaResultSignal>().Dispatch(End(false));
        Assert.Equal("1015 (-[FF0000]15[-])", view.arenaPointLabel.text);
        Assert.Equal("Foe", view.highRank.nameLabel.text);
        Assert.Equal("900" + LocalizationText.PTS, view.highRank.rankLable.text);
    }
}
