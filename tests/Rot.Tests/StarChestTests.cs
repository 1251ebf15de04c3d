/*
 * Builds chest views by hand on inactive game objects, wires their fields, then activates them.
 * The first test shows one chest as locked, taps it and catches the popup request signal, then
 * marks the chest received and shows it again. The second test loads dungeon 1 and builds a map
 * star bar with one chest child under the bootstrap object. It runs a frame and checks the counts,
 * then checks them again after the received list is emptied. Dispose destroys whichever object the
 * test built and restores the received list and current dungeon saved at construction.
 */
using System;
using drataTo.Utils.Core;
using rot.main.starchest;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The map's star chests: a chest shows locked, open to claim or claimed, and a tap asks for its reward
// popup.
[Collection("game")]
public class StarChestTests : IDisposable
{
    readonly WorldMapData map = Service.Get<WorldMapData>();
    /// <summary>
    /// Read when the test class is constructed, before the test changes the list, so Dispose can
    /// put the old list back.
    /// </summary>
    readonly int[] savedReceived = Service.Get<WorldMapData>().receivedStarChests;
    readonly DungeonInfo savedDungeon = Service.Get<DungeonData>().CurrentDungeon;
    GameObject chest;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(chest);
        map.receivedStarChests = savedReceived;
        Service.Get<DungeonData>().CurrentDungeon = savedDungeon;
    }

    [Fact]
    public void ATappedLockedChestOpensItsPopupAndAClaimedOneShowsOpen()
    {
        // Chest 1 of map 1 on normal needs 9 stars.
        ScenarioStarChestInfo info = Service.Get<ConfigManager>().GetScenarioStarChestConfig().GetChest(1);
        StarChestTelvoDexager stars = Service.Get<StarChestTelvoDexager>();
        // An empty received list keeps chest 1 from counting as claimed.
        map.receivedStarChests = new int[0];
        chest = new GameObject("chest");
        // The object stays inactive while components and fields are added, so the view's startup
        // callbacks run only once lb_star, sp_icon and unlockIcon are set.
        chest.SetActive(false);
        StarChestView view = chest.AddComponent<StarChestView>();
        view.index = 1;
        view.lb_star = chest.AddComponent<UILabel>();
        view.sp_icon = new GameObject("icon").AddComponent<UISprite>();
        view.sp_icon.transform.parent = chest.transform;
        view.unlockIcon = new GameObject("unlock");
        chest.SetActive(true);
        Assert.Equal(StarChestStatus.LOCK, stars.GetChestStatus(info));
        view.Show(info, stars.GetChestStatus(info));
        Assert.Equal("chest_1_close", view.sp_icon.spriteName);
        Assert.Equal("9", view.lb_star.text);
        Assert.False(view.unlockIcon.activeSelf);

        ScenarioStarChestInfo asked = null;
        Action<ScenarioStarChestInfo> onShow = c => asked = c;
        // The listener is removed right after the click, so the captured chest is only the one
        // this tap asked for.
        SessionStateTests.Signal<ShowStarChestRewardPopupSignal>().AddListener(onShow);
        UICamera.Click(view.sp_icon.gameObject);
        SessionStateTests.Signal<ShowStarChestRewardPopupSignal>().RemoveListener(onShow);
        Assert.Same(info, asked);

        // Putting the chest's id in the received list is enough to turn the same info into the
        // open sprite.
        map.receivedStarChests = new[] { 1 };
        view.Show(info, stars.GetChestStatus(info));
        Assert.Equal("chest_1_open", view.sp_icon.spriteName);
    }

    [Fact]
    public void TheMapBarCountsTheMapsStarsAndSaysCompletedOnceEveryChestIsClaimed()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        map.receivedStarChests = new[] { 1 };
        chest = new GameObject("progress");
        chest.SetActive(false);
        chest.transform.parent = GameObject.Find("MainBoostrap").transform;
        MapStarProgressView view = chest.AddComponent<MapStarProgressView>();
        view.bar = chest.AddComponent<UIProgressBar>();
        view.lb_star = new GameObject("stars").AddComponent<UILabel>();
        view.lb_completed = new GameObject("completed").AddComponent<UILabel>();
        GameObject box = new GameObject("chest1");
        box.transform.parent = chest.transform;
        StarChestView one = box.AddComponent<StarChestView>();
        one.index = 1;
        one.lb_star = box.AddComponent<UILabel>();
        one.sp_icon = new GameObject("icon").AddComponent<UISprite>();
        one.unlockIcon = new GameObject("unlock");
        chest.SetActive(true);
        // One frame lets the activated views start and fill in their labels and sprites before the
        // asserts read them.
        EngineLoop.RunFrame();
        // Map 1 on normal has three dungeons, nine stars at most.
        int have = Service.Get<StarChestTelvoDexager>().GetMapStar(1, MapDifficulty.NORMAL);
        Assert.Equal(have.ToString(), view.lb_star.text);
        // The bar value is stars over nine: with 6 stars it reads 6/9, about 0.667, compared to
        // three decimals.
        Assert.Equal(have / 9f, view.bar.value, 3);
        Assert.Equal(LocalizationText.SCENARIO_STAR_CHEST_COMPLETED, view.lb_completed.text);
        Assert.Equal("chest_1_open", one.sp_icon.spriteName);
        map.receivedStarChests = new int[0];
        // The update signal makes both the bar and the chest redraw from the emptied list. The
        // completed text clears and the chest no longer shows open.
        SessionStateTests.Signal<UpdateStarChestStatusSignal>().Dispatch();
        Assert.Equal(string.Empty, view.lb_completed.text);
        Assert.NotEqual("chest_1_open", one.sp_icon.spriteName);
    }
}
