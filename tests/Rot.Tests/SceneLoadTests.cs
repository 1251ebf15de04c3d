/*
 * Loads whole scenes through the game's signals and checks what each one builds: the main screen,
 * the world map with seeded dungeon progress, and the team editor when it enters a battle. Load
 * dispatches a load signal, waits for a component of the wanted type to appear and for the loading
 * screen to go, then returns that component. The world map and team editor tests first save the
 * shared service values they change, such as progress, gifts, team, game mode and current dungeon.
 * They restore those values in finally and load the main scene again, so later tests in the
 * collection start there.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using UnityHost;
using Xunit;

// A level's objects exist once it loads: the main screen, its buttons and badge, the world map.
[Collection("game")]
public class SceneLoadTests
{
    /// <summary>
    /// The wait for a T is asserted with a bound of 100, so the test fails if none appears. The
    /// wait for the loading screen is not asserted, so a screen that lingers past 30 does not fail
    /// here. The last lookup runs after both waits and so returns the T of the loaded scene.
    /// </summary>
    internal static T Load<T>(System.Action load) where T : Component
    {
        load();
        Assert.True(Host.RunUntil(() => Object.FindObjectOfType<T>() != null, 100));
        Host.RunUntil(() => Object.FindObjectOfType<LoadingScreenView>() == null, 30);
        return Object.FindObjectOfType<T>();
    }

    [Fact]
    public void TheMainSceneShowsTheGuestsDataAndItsButtonsOpenTheirPopups()
    {
        // Expects the fixture's default profile: the name Guest and a Knight in the first hero
        // slot.
        MainScreenView main = Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
        Assert.Equal("Main", Application.loadedLevelName);
        Assert.Equal(SceneType.MAIN, Service.Get<GameStaticData>().currentScene);
        Assert.Equal("Guest", Object.FindObjectOfType<UserInfoView>().nameLb.text);
        Assert.Contains("Knight", main.heroInfoDisplayers[0].GetComponent<MainScreenHeroInfo>().label.text);

        bool achievements = false;
        System.Action<int> onAchievements = tab => achievements = true;
        // The listener is removed right after the click and before the assert, so a failing assert
        // leaves no handler on the shared signal. The flag is set only if the click dispatches
        // before RemoveListener runs.
        Service.Get<SignalManager>().showAchievementPopupSignal.AddListener(onAchievements);
        UICamera.Click(main.missionBtn.gameObject);
        Service.Get<SignalManager>().showAchievementPopupSignal.RemoveListener(onAchievements);
        Assert.True(achievements);
    }

    [Fact]
    public void TheWorldMapShowsTheRegionOfTheHighestDungeonWithItsStarsAndLocksAndANodeOpensItsInfo()
    {
        WorldMapData map = Service.Get<WorldMapData>();
        ScenarioProgress[] saved = map.scenarioProgresses;
        // Scenario 1 is cleared with a best time and its first-clear reward taken, and scenario 2
        // has no time. From that the test expects three stars on node 1, empty stars on node 2 and
        // a locked node 3.
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1, bestTime = 50, receivedFirstTimeClearReward = true }, new ScenarioProgress { scenarioId = 2 } };
        DungeonCompletionGiftConfig gifts = Service.Get<ConfigManager>().GetDungeonCompletionGiftConfig();
        DungeonCompletionRewardInfo[] savedGifts = gifts.rewards;
        // Only dungeon 2 gets a first-clear gift, so only the second node's reward view should be
        // active.
        gifts.rewards = new[] { new DungeonCompletionRewardInfo { dungeonId = 2, type = "Gem", quantity = 10 } };
        int shownMap = 0;
        System.Action<int> onRegion = id => shownMap = id;
        // Registered before the load so that the region change sent while the map opens is caught.
        // Its id is then read after waiting up to 10 for it to become nonzero.
        Signal<ChangeWorldmapRegionSignal>().AddListener(onRegion);
        try
        {
            WorldMapView world = Load<WorldMapView>(() => Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch());
            Host.RunUntil(() => shownMap != 0, 10);
            // The true argument also lists inactive nodes, and the label assert expects them in
            // order 1-1, 1-2, 1-3.
            DungeonNodeView[] nodes = world.regions[0].GetComponentsInChildren<DungeonNodeView>(true);
            Assert.Equal(1, shownMap);
            // Region 1 stays hidden because the highest dungeon reached lies in the region with id
            // 1, the one shown.
            Assert.False(world.regions[1].gameObject.activeSelf);
            Assert.Equal(new[] { "1-1", "1-2", "1-3" }, System.Array.ConvertAll(nodes, n => n.nodeLabel.text));
            Assert.Equal(new[] { "star", "star", "star" }, System.Array.ConvertAll(nodes[0].nodeStars, s => s.spriteName));
            Assert.Equal(new[] { "empty", "empty", "empty" }, System.Array.ConvertAll(nodes[1].nodeStars, s => s.spriteName));
            Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(nodes, n => n.IsLocked()));
            // The locked third node uses the normal mode's off sprite.
            Assert.Equal("normalMode_normal_off", nodes[2].nodeSprite.spriteName);
            // The locked node's boss preview and the current node's hero load: the loading mark goes off.
            for (int i = 0; i < 5; i++) EngineLoop.RunFrame();
            Assert.False(world.regions[0].loadingMark.activeSelf);
            Assert.True(Host.RunUntil(() => Object.FindObjectOfType<DifficultSelectionView>().label.text == "Normal", 10));
            // The star total is 3: three from scenario 1 plus none from scenario 2.
            Assert.Equal("3", Object.FindObjectOfType<rot.main.starchest.MapStarProgressView>().lb_star.text);
            // The second node's first-clear gift is still to take.
            Assert.Equal("packgem2", nodes[1].GetComponentInChildren<ScenarioFirstTimeRewardView>().sp_icon.spriteName);
            // Uses true to find the view even when inactive, since scenario 1's gift was already
            // received and its view is expected hidden.
            Assert.False(nodes[0].GetComponentInChildren<ScenarioFirstTimeRewardView>(true).gameObject.activeSelf);

            int loaded = 0;
            bool info = false;
            System.Action<int> onLoad = id => loaded = id;
            // Reads the current dungeon inside the popup handler, which proves the dungeon was set
            // before the info popup signal fired.
            System.Action onInfo = () => info = Service.Get<DungeonData>().CurrentDungeon.id == 2;
            Service.Get<SignalManager>().loadDungeonDataSignal.AddListener(onLoad);
            Service.Get<SignalManager>().showDungeonInfoPopupSignal.AddListener(onInfo);
            UICamera.Click(nodes[1].gameObject);
            Service.Get<SignalManager>().loadDungeonDataSignal.RemoveListener(onLoad);
            Service.Get<SignalManager>().showDungeonInfoPopupSignal.RemoveListener(onInfo);
            Assert.Equal(2, loaded);
            Assert.True(info);
        }
        finally
        {
            // Undoes the setup: the listener, the progress, the gifts and the current dungeon are
            // restored, then the main scene is loaded so the next test does not begin on the world
            // map.
            Signal<ChangeWorldmapRegionSignal>().RemoveListener(onRegion);
            map.scenarioProgresses = saved;
            gifts.rewards = savedGifts;
            Service.Get<DungeonData>().CurrentDungeon = null;
            Load<MainScreenView>(() => Service.Get<SignalManager>().loadMainSceneSignal.Dispatch());
        }
    }

    [Fact]
    public void TheTeamEditorEntersTheBattleOfTheTypedMapAndDungeon()
    {
        // new List copies the members, so the ChangeTeam call in finally gets the team as it was
        // even if the manager's own list changes.
        System.Collections.Generic.List<HeroData> team = new System.Collections.Generic.List<HeroData>(Service.Get<DungeonTeamTelvoDexager>().GetListMemberData());
        Artemis.EntityWorld world = Service.Get<Artemis.EntityWorld>();
        GameMode mode = Service.Get<GameModeData>().CurrentMode;
        int loaded = 0;
        string node = null;
        System.Action<int> onLoad = id => loaded = id;
        System.Action<string> onNode = n => node = n;
        TeamUIController editor = Load<TeamUIController>(() => Service.Get<SignalManager>().loadSceneTeamEditor.Dispatch());
        // Waits up to 5 for the power label to be filled before the map and dungeon inputs are
        // typed.
        Host.RunUntil(() => editor.power.text != "", 5);
        Service.Get<SignalManager>().loadDungeonDataSignal.AddListener(onLoad);
        Service.Get<SignalManager>().goToNodeSignal.AddListener(onNode);
        try
        {
            editor.mapID.value = "2";
            editor.dungID.value = "1";
            editor.EnterBattle();
            // Map 2 with dungeon 1 is expected to resolve to dungeon id 13, and both the load
            // signal and the current dungeon must carry it.
            Assert.Equal(13, loaded);
            Assert.Equal(13, Service.Get<DungeonData>().CurrentDungeon.id);
            Assert.Equal("BattleArena", node);
            Assert.True(Host.RunUntil(() => Service.Get<Artemis.EntityWorld>() != world, 300));
        }
        finally
        {
            Service.Get<SignalManager>().loadDungeonDataSignal.RemoveListener(onLoad);
            Service.Get<SignalManager>().goToNodeSignal.RemoveListener(onNode);
            // The battle it entered is left, as a player leaves it.
            if (Service.Get<Artemis.EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            Service.Get<GameModeData>().CurrentMode = mode;
            // Resets Time.timeScale to 1 so the frames run after this test advance at normal
            // speed.
            Time.timeScale = 1f;
            Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
            Host.RunUntil(() => Object.FindObjectOfType<LoadingScreenView>() == null, 100);
            Service.Get<DungeonTeamTelvoDexager>().ChangeTeam(team);
            Service.Get<DungeonData>().CurrentDungeon = null;
        }
    }

    /// <summary>
    /// Forwards to SessionStateTests.Signal, which the test classes share for fetching a signal of
    /// type T.
    /// </summary>
    static T Signal<T>()
    {
        return SessionStateTests.Signal<T>();
    }
}
