/*
 * Dispatches the opponent-info signal with a two-hero opponent at levels 3 and 5, then collects
 * the cards under the popup's card table. The popup is hidden, and the test expects two cards
 * whose level labels contain 3 and 5 in slot order.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// An arena opponent's profile shows a card for each hero of the opponent's team.
[Collection("game")]
public class ArenaUserCardsTests
{
    [Fact]
    public void AnOpponentsProfileShowsACardPerHeroAndHidesTheRest()
    {
        ArenaOpponentData foe = new ArenaOpponentData("o8", "Foe", null, 12, 7, new[] {
            new rot.net.model.receive.OpponentHero { configId = 1, level = 3, slot = 0 },
            new rot.net.model.receive.OpponentHero { configId = 2, level = 5, slot = 1 } }, new rot.net.Formation { configId = 1 });
        Service.Get<SignalManager>().showArenaUserInfoSignal.Dispatch(foe);
        ArenaUserInfoPopup popup = (ArenaUserInfoPopup)Object.FindObjectOfType(typeof(ArenaUserInfoPopup));
        ArenaCardView[] cards = popup.cardTable.GetComponentsInChildren<ArenaCardView>();
        // The cards are gathered before the popup is deactivated, because GetComponentsInChildren
        // skips inactive objects by default.
        popup.gameObject.SetActive(false);
        Assert.Equal(2, cards.Length);
        Assert.Contains("3", cards[0].lb_level.text);
        Assert.Contains("5", cards[1].lb_level.text);
    }
}
