/*
 * Builds a bare ResultAutoRepeatButtonView on an inactive object, wires its button and label, then
 * activates it. Each test drives the view with UpdateData and timed frames while the auto-repeat
 * manager is on. Results are stored in locals first, and auto-repeat is stopped and the object
 * destroyed before any assertion. This way a failing assertion does not leave repeat mode on for
 * the shared collection. A listener on the replay signal counts how often the countdown sends the
 * player back.
 */
using drataTo.Utils.Core;
using rot.main.autoRepeat;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The result screen's auto-repeat countdown: hidden after a loss; after a win, back to the briefing or stopped by a tap.
[Collection("game")]
public class ResultAutoRepeatTests
{
    public ResultAutoRepeatTests(GameFixture game) { }

    [Fact]
    public void ALossHidesTheCountdownEvenWhileRepeating()
    {
        UserData user = Service.Get<UserData>();
        AutoRepeatManager repeat = Service.Get<AutoRepeatManager>();
        int used = user.autoplayUsageCountOfDay;
        user.autoplayUsageCountOfDay = 0;
        repeat.StartAutoRepeat();
        GameObject go = new GameObject("result");
        // The object stays inactive while the fields are set. Unity defers the component's Awake
        // and OnEnable until activation, so these run only once the button and label exist.
        go.SetActive(false);
        ResultAutoRepeatButtonView view = go.AddComponent<ResultAutoRepeatButtonView>();
        view.btn = new GameObject("btn");
        view.btn.transform.parent = go.transform;
        view.lb_text = go.AddComponent<UILabel>();
        go.SetActive(true);
        EngineLoop.RunFrame();
        // False is the lost-battle case, and the whole view object is expected to hide.
        view.UpdateData(false);
        // Read before cleanup, because the object is destroyed below.
        bool hidden = !go.activeSelf;
        repeat.StopAutoRepeat();
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        user.autoplayUsageCountOfDay = used;
        Assert.True(hidden);
    }

    static ResultAutoRepeatButtonView Countdown()
    {
        Service.Get<AutoRepeatManager>().StartAutoRepeat();
        // This is the shared setup for the win tests: repeat on, autoplay data saved, and
        // UpdateData(true) starting the countdown.
        Service.Get<AutoRepeatManager>().SaveAutoPlayData(new ScenarioAutoPlayData(1));
        GameObject go = new GameObject("result");
        go.SetActive(false);
        ResultAutoRepeatButtonView view = go.AddComponent<ResultAutoRepeatButtonView>();
        view.btn = new GameObject("btn");
        view.btn.transform.parent = go.transform;
        view.lb_text = go.AddComponent<UILabel>();
        go.SetActive(true);
        EngineLoop.RunFrame();
        view.UpdateData(true);
        return view;
    }

    [Fact]
    public void AfterAWinTheCountdownRunsDownThenGoesBackToTheBriefingOnce()
    {
        int replays = 0;
        System.Action replay = () => replays++;
        Service.Get<SignalManager>().AutoClickReplaySignal.AddListener(replay);
        ResultAutoRepeatButtonView view = Countdown();
        // After a tenth of a second the label should still show the configured delay truncated to
        // whole seconds. A delay of 2.9, for example, would read "2".
        EngineLoop.RunFrame(0.1f);
        string first = view.lb_text.text;
        int before = replays;
        // Ten frames of 0.2 s bring the simulated time to 2.1 s. The countdown is expected to
        // reach "0" and fire replay exactly once in that span, so the test relies on the
        // configured delay being within it.
        for (int i = 0; i < 10; i++) EngineLoop.RunFrame(0.2f);
        Service.Get<SignalManager>().AutoClickReplaySignal.RemoveListener(replay);
        Service.Get<AutoRepeatManager>().StopAutoRepeat();
        UnityEngine.Object.Destroy(view.gameObject);
        EngineLoop.RunFrame();
        Assert.Equal(((int)Service.Get<ConfigManager>().GetConstantConfig().autoPlayDelay).ToString(), first);
        Assert.Equal(0, before);
        Assert.Equal(1, replays);
        Assert.Equal("0", view.lb_text.text);
    }

    [Fact]
    public void ATapDuringTheCountdownStopsTheRepeatAndHidesIt()
    {
        int replays = 0;
        System.Action replay = () => replays++;
        Service.Get<SignalManager>().AutoClickReplaySignal.AddListener(replay);
        ResultAutoRepeatButtonView view = Countdown();
        // The tap comes before any frame runs. The ten frames after it show that no replay fires
        // later.
        UICamera.Click(view.btn);
        for (int i = 0; i < 10; i++) EngineLoop.RunFrame(0.2f);
        Service.Get<SignalManager>().AutoClickReplaySignal.RemoveListener(replay);
        // Read before StopAutoRepeat below, which would turn repeat off anyway.
        bool repeating = Service.Get<AutoRepeatManager>().IsAutoRepeat;
        Service.Get<AutoRepeatManager>().StopAutoRepeat();
        UnityEngine.Object.Destroy(view.gameObject);
        EngineLoop.RunFrame();
        Assert.False(repeating);
        Assert.False(view.gameObject.activeSelf);
        Assert.Equal(string.Empty, view.lb_text.text);
        Assert.Equal(0, replays);
    }
}
