/*
 * Checks that dispatching showBookPopupSignal activates the cached BookPopup with the page count
 * collected by the fixture's player.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;
using Xunit;

// The hero book popups, shown through their popup signals.
[Collection("game")]
public class HeroBookTests
{
    public HeroBookTests(GameFixture game)
    {
    }

    [Fact]
    public void TheBookPopupOpensShowingTheGuestsPagesCollected()
    {
        Service.Get<SignalManager>().showBookPopupSignal.Dispatch();
        BookPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(BookPopup)).GetComponent<BookPopup>();
        // The popup is read and then hidden before asserting, so it does not stay open for later
        // tests.
        bool active = popup.gameObject.activeSelf;
        NGUITools.SetActive(popup.gameObject, false);
        Assert.True(active);
        Assert.Equal("1", popup.lb_pages.text);
    }
}
