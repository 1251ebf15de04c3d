/*
 * Counts one auto-play use for the day, starts auto-repeat and builds the in-battle widget with a
 * button and a label. It then checks the label and the confirm popup that a click raises. The day
 * count and the repeat state are put back before the assertions run.
 */
using System;
using drataTo.Utils.Core;
using rot.main.autoRepeat;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The in-battle auto-repeat widget: remaining chances, and a confirmed click that stops repeating.
[Collection("game")]
public class IngameAutoRepeatTests
{
    public IngameAutoRepeatTests(GameFixture game) { }

    [Fact]
    public void TheWidgetShowsChancesLeftAndAConfirmedClickStopsRepeating()
    {
        UserData user = Service.Get<UserData>();
        AutoRepeatManager repeat = Service.Get<AutoRepeatManager>();
        int used = user.autoplayUsageCountOfDay;
        // With one use counted, the expected label is the remaining chances over the maximum. For
        // example, a maximum of 5 gives "4/5".
        user.autoplayUsageCountOfDay = 1;
        repeat.StartAutoRepeat();
        GameObject go = new GameObject("ingame");
        go.SetActive(false);
        // The fields are set while the object is inactive, so the view's start-up code already
        // finds its button and label.
        IngameAutoRepeatButtonView view = go.AddComponent<IngameAutoRepeatButtonView>();
        view.btn = new GameObject("btn");
        view.btn.transform.parent = go.transform;
        view.lb_remaining = go.AddComponent<UILabel>();
        go.SetActive(true);
        EngineLoop.RunFrame();
        view.UpdateData();
        string label = view.lb_remaining.text;
        ConfirmPopupParameter asked = null;
        Action<ConfirmPopupParameter> listen = p => asked = p;
        Service.Get<SignalManager>().showConfirmPopupSignal.AddListener(listen);
        UICamera.Click(view.btn);
        Service.Get<SignalManager>().showConfirmPopupSignal.RemoveListener(listen);
        // The click only asks for confirmation, so repeating must still be on at this point.
        bool beforeConfirm = repeat.IsAutoRepeat;
        // Running the popup's confirm action is what stops repeating, and it also deactivates the
        // widget's object.
        asked.onConfirm.Execute();
        EngineLoop.RunFrame();
        bool after = repeat.IsAutoRepeat, hidden = !go.activeSelf;
        // Repeating is stopped here as well, so a failed confirm step cannot leave it running for
        // later tests.
        repeat.StopAutoRepeat();
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        user.autoplayUsageCountOfDay = used;
        Assert.Equal((repeat.MaxChance() - 1) + "/" + repeat.MaxChance(), label);
        Assert.True(beforeConfirm);
        Assert.False(after);
        Assert.True(hidden);
    }
}
