/*
 * Builds event button and tab views under a throwaway root, with the event config swapped for a
 * one-event table or an empty one, and checks which views stay active. Views are added to inactive
 * objects and wired before activation, since Unity runs their Awake and OnEnable only once the
 * object is active. Toggling an object off and on runs those checks again. Dispose maps the
 * bundled event config back and destroys the root with the objects parented under it.
 */
using System;
using drataTo.Utils.Core;
using rot.main.view;
using UnityEngine;
using Xunit;

// The main screen's event buttons and the event tabs show only while their event runs.
[Collection("game")]
public class EventButtonsTests : IDisposable
{
    /// <summary>
    /// Parent of the objects the tests build, destroyed in Dispose.
    /// </summary>
    readonly GameObject root = new GameObject("EventButtons");

    public EventButtonsTests(GameFixture game) { }

    public void Dispose()
    {
        Service.Get<ConfigManager>().MapValue("EventConfig", Resources.Load<TextAsset>("Config/EventConfig").text);
        UnityEngine.Object.Destroy(root);
    }

    static void Events(string type)
    {
        // null maps an empty table, so no event runs. Otherwise event 7 of the given type runs
        // over a range that contains the current time.
        Service.Get<ConfigManager>().MapValue("EventConfig", type == null ? "{}" : "{\"events\": {\"7\": {\"id\": 7, \"type\": \"" + type
            + "\", \"from\": \"2000-01-01 00:00:00\", \"to\": \"2999-01-01 00:00:00\"}}}");
    }

    ButtonTOAK Toak(GameObject notify)
    {
        GameObject go = new GameObject("toak");
        // Stays inactive until notify is set, so the button's activation logic already sees its
        // badge.
        go.SetActive(false);
        go.transform.parent = root.transform;
        ButtonTOAK button = go.AddComponent<ButtonTOAK>();
        button.notify = notify;
        go.SetActive(true);
        return button;
    }

    [Fact]
    public void TheTwoOfAKindButtonShowsWhileItsEventRunsWithABadgeWhileFlipsAreLeft()
    {
        UserData user = Service.Get<UserData>();
        rot.net.EventData saved = user.eventData;
        // Fresh event data gives the two-of-a-kind counters a clean start. The saved data is put
        // back before the last check.
        user.eventData = new rot.net.EventData();
        var toak = user.eventData.twoOfAKindData;
        GameObject badge = new GameObject("badge");
        badge.transform.parent = root.transform;
        Events("TwoOfAKind");
        toak.flipChance = 2;
        ButtonTOAK shown = Toak(badge);
        Assert.True(shown.gameObject.activeSelf);
        Assert.True(badge.activeSelf);
        toak.flipChance = 0;
        // Turning the object off and on reruns the activation check with no flips left, which
        // hides the badge.
        shown.gameObject.SetActive(false);
        shown.gameObject.SetActive(true);
        Assert.False(badge.activeSelf);
        user.eventData = saved;
        // With no event running, a newly built button hides itself on activation.
        Events(null);
        Assert.False(Toak(new GameObject("badge2")).gameObject.activeSelf);
    }

    SelectEventBtnView Tab(SelectEventBtnView.EventType type, GameObject page)
    {
        GameObject table = new GameObject("table");
        table.transform.parent = root.transform;
        table.AddComponent<UITable>();
        GameObject go = new GameObject("tab");
        go.SetActive(false);
        go.transform.parent = table.transform;
        // The toggle lists the page as the tab's content, which lets the tab close the page when
        // the tab hides.
        go.AddComponent<UIToggledObjects>().activate.Add(page);
        SelectEventBtnView tab = go.AddComponent<SelectEventBtnView>();
        tab.type = type;
        go.SetActive(true);
        return tab;
    }

    [Fact]
    public void AnEventTabShowsOnlyForItsOwnRunningEvent()
    {
        GameObject page = new GameObject("page");
        Events("GemAccumulation");
        Assert.True(Tab(SelectEventBtnView.EventType.GemAccumulation, page).gameObject.activeSelf);
        // Only GemAccumulation runs, so the Recharge tab hides itself.
        Assert.False(Tab(SelectEventBtnView.EventType.Recharge, page).gameObject.activeSelf);
    }

    [Fact]
    public void HidingATabWhoseEventEndedAlsoClosesItsPage()
    {
        GameObject page = new GameObject("page");
        page.transform.parent = root.transform;
        Events("Recharge");
        SelectEventBtnView tab = Tab(SelectEventBtnView.EventType.Recharge, page);
        // The event ends while the tab is already active, and re-activating the tab runs the check
        // again.
        Events(null);
        tab.gameObject.SetActive(false);
        tab.gameObject.SetActive(true);
        Assert.False(tab.gameObject.activeSelf);
        Assert.False(page.activeSelf);
    }

    [Fact]
    public void TheDoubleRechargePageShowsTheEventDatesAndItsButtonOpensTheGemShop()
    {
        Service.Get<ConfigManager>().MapValue("EventConfig", "{\"events\": {\"8\": {\"id\": 8, \"type\": \"Recharge\", "
            + "\"from\": \"2020-03-01 10:00:00\", \"to\": \"2999-04-02 00:00:00\"}}}");
        GameObject go = new GameObject("doubleRecharge");
        go.SetActive(false);
        go.transform.parent = root.transform;
        DoubleRechargeView view = go.AddComponent<DoubleRechargeView>();
        view.btn = new GameObject("btn");
        view.btn.transform.parent = go.transform;
        view.lb_time = go.AddComponent<UILabel>();
        go.SetActive(true);
        // The label joins the event's from and to dates, date part only, with " - " between them.
        Assert.Equal("2020-03-01 - 2999-04-02", view.lb_time.text);
        bool gemShop = false;
        // Any show request sets the flag; the EventDelegate argument is not checked.
        Action<EventDelegate> listen = e => gemShop = true;
        Service.Get<rot.main.telvodexager.SignalManager>().showGemShopPopupSignal.AddListener(listen);
        UICamera.Click(view.btn);
        Service.Get<rot.main.telvodexager.SignalManager>().showGemShopPopupSignal.RemoveListener(listen);
        Assert.True(gemShop);
    }
}
