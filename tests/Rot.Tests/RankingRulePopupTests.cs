/*
 * Opens the ranking rule popup through its signal and reads every board view, including inactive
 * ones, as rows of "rank bonus" text. It then closes the popup with its button. The expected
 * titles and bonuses are the ones the loaded config gives.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The ranking rules from their signal: each board lists its titles, best rank first, with the bonus
// each gives.
[Collection("game")]
public class RankingRulePopupTests
{
    public RankingRulePopupTests(GameFixture game) { }

    [Fact]
    public void EachBoardListsItsTitlesWithTheirBonus()
    {
        Service.Get<SignalManager>().showRankingRulePopupSignal.Dispatch();
        EngineLoop.RunFrame();
        RankingRulePopup popup = Service.Get<GameStaticData>().cachePopups[typeof(RankingRulePopup)].GetComponent<RankingRulePopup>();
        // Passing true to GetComponentsInChildren also includes inactive views, so a hidden board
        // or row still counts.
        string[][] boards = popup.contentContainer.GetComponentsInChildren<RankingRuleBoardView>(true)
            .Select(b => b.GetComponentsInChildren<RankingRuleTitleInfoView>(true).Select(t => t.lbRank.text + " " + t.lbBonus.text).ToArray()).ToArray();
        UICamera.Click(popup.btn_close);
        // The first board has two titles, ranks 1 and 2. The other two boards have one title each.
        Assert.Equal(new[] { "1 +10% experience", "2 +5% experience" }, boards[0]);
        Assert.Equal(new[] { "1 +8% attack" }, boards[1]);
        Assert.Equal(new[] { "1 +20% gold" }, boards[2]);
        Assert.False(popup.gameObject.activeSelf);
    }
}
