/*
 * Drives the hero lock button view against the first hero in the shared collect data. Each test
 * builds the view with its two face objects, initialises it with the hero's id, and then reads
 * which face is active or what request a click dispatches. Each test saves the hero's locked flag
 * and puts it back, and destroys its views, before asserting, so a failing assertion still leaves
 * the shared state as it was found.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.lockFunction;
using UnityEngine;
using Xunit;

// The hero lock button: the lock or unlock face from the hero's state, the request a click sends.
[Collection("game")]
public class HeroLockButtonTests
{
    /// <summary>
    /// Both fields take the first entry of the same dictionary, so the hero and its id belong
    /// together. The key is a string parsed as an int, so a non-numeric key throws while the test
    /// class is being built.
    /// </summary>
    readonly HeroCollectData hero = Service.Get<UserCollectData>().hero.Values.First();
    readonly int heroId = int.Parse(Service.Get<UserCollectData>().hero.Keys.First());

    /// <summary>
    /// The fixture is taken only so that xUnit supplies the shared game fixture of the "game"
    /// collection before the test runs.
    /// </summary>
    public HeroLockButtonTests(GameFixture game) { }

    internal static ButtonLockHeroesView Button()
    {
        // The object starts inactive so that the components added to it do not wake until both
        // face fields are assigned. Activating it then wakes them, and the frame that follows lets
        // start-up code run.
        GameObject go = new GameObject("lock");
        go.SetActive(false);
        ButtonLockHeroesView view = go.AddComponent<ButtonLockHeroesView>();
        view.btn_unLock = new GameObject("unlocked");
        view.btn_locked = new GameObject("locked");
        view.btn_unLock.transform.parent = go.transform;
        view.btn_locked.transform.parent = go.transform;
        go.SetActive(true);
        EngineLoop.RunFrame();
        return view;
    }

    [Fact]
    public void AClickOnAnUnlockedHerosButtonAsksToLockIt()
    {
        bool kept = hero.locked;
        hero.locked = false;
        ButtonLockHeroesView view = Button();
        view.Init(heroId);
        // The faces are read right after Init while the hero is unlocked. The test expects
        // btn_unLock on and btn_locked off.
        bool lockShown = view.btn_unLock.activeSelf, unlockShown = view.btn_locked.activeSelf;
        SendLockHeroParameter sent = null;
        Action<SendLockHeroParameter> listen = p => sent = p;
        ClientSendLockHeroSignal signal = Service.Get<LockFunctionSignalManager>().clientSendLockHeroSignal;
        signal.AddListener(listen);
        UICamera.Click(view.btn_unLock);
        // The listener is removed right away so that later dispatches do not write into this
        // closure.
        signal.RemoveListener(listen);
        hero.locked = kept;
        UnityEngine.Object.Destroy(view.gameObject);
        EngineLoop.RunFrame();
        Assert.True(lockShown);
        Assert.False(unlockShown);
        Assert.Equal(heroId, sent.heroCollectId);
        // A click on the unlocked face sends the hero's id with isLock true.
        Assert.True(sent.isLock);
    }

    [Fact]
    public void ALockChangeSwapsTheFacesOfAShownButtonOnlyAndTheFeatureOffHidesBoth()
    {
        bool kept = hero.locked;
        LockFunctionManager locks = Service.Get<LockFunctionManager>();
        UserCollectData collect = Service.Get<UserCollectData>();
        hero.locked = false;
        ButtonLockHeroesView shown = Button(), hidden = Button();
        shown.Init(heroId);
        hidden.Init(heroId);
        // This view is deactivated after Init, so the change that follows reaches it while it is
        // hidden. Its btn_locked face is expected to stay off.
        hidden.gameObject.SetActive(false);
        hero.locked = true;
        // Observers get the integer from the enum's hash code as the update id.
        collect.NotifyObservers(UpdateType.HERO_LOCKED.GetHashCode());
        // The expected values are true, false, false: the shown view swapped to its locked face,
        // and the hidden one did not change.
        bool[] afterLock = { shown.btn_locked.activeSelf, shown.btn_unLock.activeSelf, hidden.btn_locked.activeSelf };
        // With the feature off, the same notification is expected to turn off both faces of the
        // shown view.
        locks.Enable = false;
        collect.NotifyObservers(UpdateType.HERO_LOCKED.GetHashCode());
        bool[] featureOff = { shown.btn_locked.activeSelf, shown.btn_unLock.activeSelf };
        // The feature is switched back on before any assertion, so other tests see it enabled even
        // if this test fails.
        locks.Enable = true;
        hero.locked = kept;
        UnityEngine.Object.Destroy(shown.gameObject);
        UnityEngine.Object.Destroy(hidden.gameObject);
        EngineLoop.RunFrame();
        Assert.Equal(new[] { true, false, false }, afterLock);
        Assert.Equal(new[] { false, false }, featureOff);
    }
}
