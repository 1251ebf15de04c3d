using drataTo.Utils.Core;
using rot.main.autoRepeat;
using UnityEngine;
using Xunit;

// The result screen's auto-repeat countdown: hidden after a loss.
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
        go.SetActive(false);
        ResultAutoRepeatButtonView view = go.AddComponent<ResultAutoRepeatButtonView>();
        view.btn = new GameObject("btn");
        view.btn.transform.parent = go.transform;
        view.lb_text = go.AddComponent<UILabel>();
        go.SetActive(true);
        EngineLoop.RunFrame();
        view.UpdateData(false);
        bool hidden = !go.activeSelf;
        repeat.StopAutoRepeat();
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        user.autoplayUsageCountOfDay = used;
        Assert.True(hidden);
    }
}
