/*
 * Tests the web event popup by switching the stored "Language" preference and restoring its old
 * value before asserting. The popup's address is read from a private web view field through
 * reflection. The first test opens the cached popup and checks the address, the back button and
 * what closing leaves behind. The second checks the language tag for several names.
 */
using System.Reflection;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The web event page at the address the app config gives: its language tag, session token and user
// id, and the back button.
[Collection("game")]
public class WebEventTests
{
    public WebEventTests(GameFixture game) { }

    /// <summary>
    /// GetField returns null if the private field is absent, so GetValue would then throw rather
    /// than return an address.
    /// </summary>
    static string Url(WebEventPopup popup)
    {
        WebPopup web = (WebPopup)typeof(WebEventPopup).GetField("webPopup", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(popup);
        return web.url;
    }

    [Fact]
    public void TheEventPageOpensAtItsAddressForThisUserAndBackClosesIt()
    {
        // The current language, or the default when none is stored, is saved so that it can be put
        // back after the test.
        string language = PlayerPrefs.GetString("Language", Utils.GetDefaultLanguage().ToString());
        PlayerPrefs.SetString("Language", "Thailand");
        Service.Get<SignalManager>().showWebEventPopupSignal.Dispatch();
        // After dispatch the popup is taken from the cache keyed by its type, so this is the
        // instance the signal opened.
        WebEventPopup popup = Service.Get<GameStaticData>().cachePopups[typeof(WebEventPopup)].GetComponent<WebEventPopup>();
        string opened = Url(popup);
        bool backShown = popup.btn_back.activeSelf;
        UICamera.Click(popup.btn_back);
        bool open = NGUITools.GetActive(popup.gameObject);
        string closed = Url(popup);
        // The language is restored before the asserts, so a failure does not leave "Thailand" set
        // for later tests.
        PlayerPrefs.SetString("Language", language);
        string token = Utils.GetRotConnector().SmartFoxToken();
        Assert.Equal("http://localhost:8080/event?lang=th&token=" + token + "&user=" + Service.Get<UserData>().userId, opened);
        Assert.True(backShown);
        Assert.False(open);
        // After back, the popup is inactive and its web view's url reads null.
        Assert.Null(closed);
    }

    [Fact]
    public void EachListedLanguageHasItsTagAndAnyOtherIsEnglish()
    {
        // Tag is called on a fresh component, not on the cached popup.
        WebEventPopup popup = new GameObject("web").AddComponent<WebEventPopup>();
        string language = PlayerPrefs.GetString("Language", Utils.GetDefaultLanguage().ToString());
        string[] tags = new string[4];
        string[] names = { "SimplifiedChinese", "TraditionalChinese", "English", "Vietnam" };
        for (int i = 0; i < names.Length; i++)
        {
            PlayerPrefs.SetString("Language", names[i]);
            tags[i] = popup.Tag();
        }
        PlayerPrefs.SetString("Language", language);
        Object.Destroy(popup.gameObject);
        EngineLoop.RunFrame();
        // "English" and "Vietnam" both give "en"; only the two Chinese names have their own tags
        // here.
        Assert.Equal(new[] { "cn", "tc", "en", "en" }, tags);
    }
}
