/*
 * Checks the battle's result panel and in-battle interface. Their prefabs are created under a
 * fresh "Interface" object parented to "MainBoostrap", then driven with signals and a faked
 * "SCENARIO_END_BATTLE" reply. The constructor captures the current dungeon and dungeon team,
 * which loadDungeonDataSignal replaces. Dispose destroys the root and any ResultModelParents
 * objects, runs a frame so Unity's deferred destroys complete, then puts the dungeon and team
 * back. Other values a test changes, such as progress, gold, gems, buttons and joystick, are
 * restored by that test itself.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The campaign result, as the battle's interface puts it up: hidden until the battle ends, then the
// stars, the time, the rewards and the way on.
[Collection("game")]
public class ScenarioResultTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// Created during field initialisation; the constructor then moves it under "MainBoostrap".
    /// </summary>
    readonly GameObject root = new GameObject("Interface");
    readonly DungeonInfo wasDungeon = Service.Get<DungeonData>().CurrentDungeon;
    readonly DungeonTeamTelvoDexager wasTeam = Service.Get<GameStaticData>().dungeonTeamTelvoDexager;

    public ScenarioResultTests(GameFixture game)
    {
        server = game.server;
        root.transform.parent = GameObject.Find("MainBoostrap").transform;
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
        foreach (ResultModelParents models in GameObject.FindObjectsOfType<ResultModelParents>()) UnityEngine.Object.Destroy(models.gameObject);
        EngineLoop.RunFrame();
        Service.Get<DungeonData>().CurrentDungeon = wasDungeon;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = wasTeam;
    }

    [Fact]
    public void AWonBattlesResultShowsItsStarsTimeAndRewardsAndOffersTheNextDungeon()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        // NGUITools.AddChild instantiates the prefab as a child of root, so destroying root in
        // Dispose removes the panel too.
        ResultPanelView view = NGUITools.AddChild(root, Resources.Load<GameObject>("GUIPrefabs/Result/Result")).GetComponent<ResultPanelView>();
        EngineLoop.RunFrame();
        // After its first frame the result panel is hidden, before any result arrives.
        Assert.False(view.gameObject.activeSelf);
        HeroLvBarView bar = root.GetComponentInChildren<HeroLvBarView>(true);
        // The level bar shows the first team member's level as plain text.
        Assert.Equal(Service.Get<GameStaticData>().dungeonTeamTelvoDexager.GetMemberData(0).lv.ToString(), bar.levelLb.text);

        WorldMapData map = Service.Get<WorldMapData>();
        UserData user = Service.Get<UserData>();
        ScenarioProgress[] progresses = map.scenarioProgresses;
        // Progress is replaced with a single default entry for scenario 1, and the finally block
        // restores the original array.
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1 } };
        int gold = user.gold, gems = user.gem;
        SFSObject gem = new SFSObject();
        // The reward item type is sent as the number of its enum value.
        gem.PutInt("type", (int)rot.net.model.ItemInfo.Type.Gem);
        gem.PutInt("quantity", 5);
        SFSArray victory = new SFSArray();
        victory.AddSFSObject(gem);
        SFSObject reply = new SFSObject();
        reply.PutInt("star", 2);
        // A duration of 75 seconds is expected to show as 1 and 15 in the PLAY_TIME format (75 = 1
        // × 60 + 15).
        reply.PutInt("battleDuration", 75);
        // Gold and user exp are sent as strings of the player's current values.
        reply.PutUtfString("gold", gold.ToString());
        reply.PutUtfString("userExp", user.exp.ToString());
        reply.PutSFSArray("victoryRewards", victory);
        try
        {
            server.Respond("SCENARIO_END_BATTLE", reply);
            EngineLoop.RunFrame();
            // After the reply is handled, the popup signal is what brings the panel up.
            Service.Get<SignalManager>().popupResultSignal.Dispatch();
            Assert.True(view.gameObject.activeSelf);
            ResultTitleFrameView title = view.GetComponentInChildren<ResultTitleFrameView>();
            // A star value of 2 gives exactly two star views.
            Assert.Equal(2, title.GetComponentsInChildren<ResultStarView>().Length);
            Assert.Equal(string.Format(LocalizationText.PLAY_TIME, 1, 15), title.timeLb.text);
            Assert.True(view.victoryFrame.gameObject.activeSelf);
            Assert.False(view.losingFrame.gameObject.activeSelf);
            // The reply's single gem entry gives exactly one reward card.
            Assert.Single(view.victoryFrame.grid.GetComponentsInChildren<RewardCardView>());
            Assert.True(view.nextBtn.gameObject.activeSelf);
            Assert.EndsWith(Localization.Get("Dungeon 1"), view.stageLabel.text);
        }
        finally
        {
            map.scenarioProgresses = progresses;
            user.gold = gold;
            user.gem = gems;
        }
    }

    [Fact]
    public void TheBattlesInterfaceShowsTheStageCountsTheGoldPickedUpAndHoldsTheButtons()
    {
        // Loads dungeon 2, whose data the stage label is built from.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(2);
        Artemis.EntityWorld world = Service.Get<Artemis.EntityWorld>();
        GameStaticData statics = Service.Get<GameStaticData>();
        ButtonControllerView buttons = statics.buttonControllerView;
        RotJoystick joystick = statics.joystick;
        // A fresh EntityWorld is registered while the prefab is created and runs its first frame,
        // so the interface starts against an empty world. It is then swapped back, or unset if
        // none existed before.
        Service.Set(new Artemis.EntityWorld(false, true, false));
        GameObject panel = NGUITools.AddChild(root, Resources.Load<GameObject>("GUIPrefabs/Ingame/Interface"));
        EngineLoop.RunFrame();
        if (world != null) Service.Set(world); else Service.Unset<Artemis.EntityWorld>();
        DungeonInterfaceView stage = panel.GetComponentInChildren<DungeonInterfaceView>();
        // The stage label is the localized "STAGE" format filled with 1 and 2.
        Assert.Equal(string.Format(Localization.Get("STAGE"), 1, 2), stage.stageLb.text);
        // Two coin signals, 30 and 12, must add up to the "42" shown.
        SessionStateTests.Signal<ConsumeCoinSignal>().Dispatch(30);
        SessionStateTests.Signal<ConsumeCoinSignal>().Dispatch(12);
        Assert.Equal("42", stage.goldLb.text);
        // Creating the interface registers its own button controller in GameStaticData, which is
        // why the previous controller and joystick were saved.
        Assert.Same(panel.GetComponentInChildren<ButtonControllerView>(), Service.Get<GameStaticData>().buttonControllerView);
        // The interface is expected to hold five skill buttons.
        Assert.Equal(5, panel.GetComponentsInChildren<SkillButtonView>().Length);
        statics.buttonControllerView = buttons;
        statics.joystick = joystick;
    }
}
