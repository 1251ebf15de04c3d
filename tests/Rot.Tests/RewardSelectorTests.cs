/*
 * Feeds the reward-selector config a small JSON through MapValue, the entry point the config
 * download uses, and reads selectors and reward groups back. The shipped config from Resources is
 * then mapped again so later tests see real data. The second test opens the selector popup on the
 * shipped data and checks the single card it offers.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.net.model;
using System.Linq;
using UnityEngine;
using Xunit;

// The reward-selector table, mapped as the config download maps it (resource and hero tables merged).
[Collection("game")]
public class RewardSelectorTests
{
    public RewardSelectorTests(GameFixture game) { }

    [Fact]
    public void BothTablesMergeAndAGroupListsItsRewardsByNumericId()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Two selector tables (ids 1 and 2) and two reward-group tables, where r10, r9 and h3 all
        // share groupId 5.
        configs.MapValue("RewardSelectorConfig", "{"
            + "\"resourceSelectors\": {\"1\": {\"id\": 1, \"type\": \"Resource\"}},"
            + "\"heroSelectors\": {\"2\": {\"id\": 2, \"type\": \"Hero\"}},"
            + "\"resourceRewardGroups\": {\"r10\": {\"id\": \"r10\", \"groupId\": 5, \"type\": \"Gold\", \"quantity\": 100},"
            + "\"r9\": {\"id\": \"r9\", \"groupId\": 5, \"type\": \"Gem\", \"quantity\": 5}},"
            + "\"heroRewardGroups\": {\"h3\": {\"id\": \"h3\", \"groupId\": 5, \"type\": \"Hero\", \"configId\": 7}}}");
        RewardSelectorConfig selectors = configs.GetRewardSelectorConfig();
        RewardSelectorType hero = selectors.GetSelector(2).selectorType;
        RewardSelectorInfo unknown = selectors.GetSelector(3);
        // The expected order h3, r9, r10 follows the numbers 3, 9 and 10. A plain string sort
        // would put r10 before r9.
        string[] group = selectors.GetRewardsByGroupId(5).Select(r => r.id).ToArray();
        int empty = selectors.GetRewardsByGroupId(6).Length;
        // Converted id 9 is expected to find r9, the Gem reward, with the letter prefix dropped.
        ItemInfo.Type gem = selectors.GetRewardByConvertedId(9).itemType;
        // The shipped data is restored before the assertions, so a failure does not leave the test
        // tables in place.
        configs.MapValue("RewardSelectorConfig", Resources.Load<TextAsset>("Config/RewardSelectorConfig").text);
        Assert.Equal(RewardSelectorType.Hero, hero);
        Assert.Null(unknown);
        Assert.Equal(new string[] { "h3", "r9", "r10" }, group);
        Assert.Equal(0, empty);
        Assert.Equal(ItemInfo.Type.Gem, gem);
    }

    [Fact]
    public void TheSelectorPopupOffersTheShippedChoice()
    {
        GuildAccountRequestTests.Signal<rot.main.signals.ShowResourceSelectorPopupSignal>().Dispatch(new rot.main.signals.ResourceSelectorPopupParameters(1, 3));
        ResourceSelectorPopup popup = Object.FindObjectOfType<ResourceSelectorPopup>();
        rot.main.view.ResourceSelectorInventoryItemView card = Assert.Single(popup.inventoryView.GetComponentsInChildren<rot.main.view.ResourceSelectorInventoryItemView>());
        NGUITools.SetActive(popup.gameObject, false);
        // The offered card's data is expected to be a resource entry of 1000 gold from the shipped
        // file.
        ResourceCollectData gold = (ResourceCollectData)card.GetCollectData();
        Assert.Equal(ItemInfo.Type.Gold, gold.type);
        Assert.Equal(1000, gold.quantity);
    }
}
