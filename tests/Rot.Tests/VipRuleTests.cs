/*
 * Maps a two-level VIP config, opens the rules popup through its signal, and maps the shipped
 * config again from Resources. The level order in the mapped config is 2 then 1, yet the rows must
 * come out as level 1 then level 2. Values are read and the popup is closed before the assertions.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The VIP rules popup: two column headers, then each level's required points in level order; below, the VIP points a gem gives.
[Collection("game")]
public class VipRuleTests
{
    public VipRuleTests(GameFixture game) { }

    [Fact]
    public void TheRulesListEveryLevelsPointsUnderTwoHeadersAndThePointsAGemGives()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Level 2 is listed first, so the level-ordered rows are not just the config's order.
        configs.MapValue("SecondVipConfig", "{\"vipLevels\": {\"2\": {\"level\": 2, \"requiredPoint\": 1500}, \"1\": {\"level\": 1, \"requiredPoint\": 0}}}");
        Service.Get<SignalManager>().showVIPGiftRulePopupSignal.Dispatch();
        // Mapping the shipped config again before the rows are read still leaves level 1 at 0 and
        // level 2 at 1,500 in them.
        configs.MapValue("SecondVipConfig", Resources.Load<TextAsset>("Config/SecondVipConfig").text);
        VIPGiftRulePopup popup = Service.Get<GameStaticData>().cachePopups[typeof(VIPGiftRulePopup)].GetComponent<VIPGiftRulePopup>();
        string[] rows = popup.containerRequirement.GetComponentsInChildren<VipRuleModeHeader>(true).Select(r => r.lb1.text + "|" + r.lb2.text).ToArray();
        // One frame runs before the gem point rows are read.
        EngineLoop.RunFrame();
        string[] gemPoints = popup.GetComponentInChildren<VipRuleModePointView>().container.GetComponentsInChildren<VipRuleModeHeader>(true).Select(r => r.lb1.text + "|" + r.lb2.text).ToArray();
        bool shown = NGUITools.GetActive(popup.gameObject);
        UICamera.Click(popup.btn_close);
        string header = LocalizationText.VIP_LEVEL_TITLE + "|" + LocalizationText.VIP_REQUIREMENT_TITLE;
        // Two header rows come first, then the levels with their required points number-formatted:
        // 1 → 0, 2 → 1,500.
        Assert.Equal(new[] { header, header, "1|0", "2|" + Utils.NumberFormat(1500) }, rows);
        // One header row, then one gem giving 1 VIP point.
        Assert.Equal(new[] { LocalizationText.VIP_GEM_TITLE + "|" + LocalizationText.VIP_POINT_UPCASE, "1|" + Utils.NumberFormat(1) }, gemPoints);
        Assert.True(shown);
        Assert.False(NGUITools.GetActive(popup.gameObject));
    }
}
