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
    public void TheBookPopupOpensShowingThePagesCollected()
    {
        UserData user = Service.Get<UserData>();
        HeroBookData before = user.heroBookData;
        user.heroBookData = new HeroBookData();
        user.heroBookData.heroPages = new HeroPage[] { new HeroPage { heroId = 1 }, new HeroPage { heroId = 2 } };
        Service.Get<SignalManager>().showBookPopupSignal.Dispatch();
        user.heroBookData = before;
        BookPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(BookPopup)).GetComponent<BookPopup>();
        bool active = popup.gameObject.activeSelf;
        NGUITools.SetActive(popup.gameObject, false);
        Assert.True(active);
        Assert.Equal("2", popup.lb_pages.text);
    }
}
