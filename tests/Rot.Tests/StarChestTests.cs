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
    readonly int[] savedReceived = Service.Get<WorldMapData>().receivedStarChests;
    GameObject chest;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(chest);
        map.receivedStarChests = savedReceived;
    }

    [Fact]
    public void ATappedLockedChestOpensItsPopupAndAClaimedOneShowsOpen()
    {
        // Chest 1 of map 1 on normal needs 9 stars.
        ScenarioStarChestInfo info = Service.Get<ConfigManager>().GetScenarioStarChestConfig().GetChest(1);
        StarChestTelvoDexager stars = Service.Get<StarChestTelvoDexager>();
        map.receivedStarChests = new int[0];
        chest = new GameObject("chest");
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
        SessionStateTests.Signal<ShowStarChestRewardPopupSignal>().AddListener(onShow);
        UICamera.Click(view.sp_icon.gameObject);
        SessionStateTests.Signal<ShowStarChestRewardPopupSignal>().RemoveListener(onShow);
        Assert.Same(info, asked);

        map.receivedStarChests = new[] { 1 };
        view.Show(info, stars.GetChestStatus(info));
        Assert.Equal("chest_1_open", view.sp_icon.spriteName);
    }
}
