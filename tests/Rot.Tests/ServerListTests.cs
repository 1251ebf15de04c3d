/*
 * Builds a ServerView by hand, using Child for its sprite, labels and widget, then shows a full
 * server and a good one and clicks each. A full server warns through the error popup and is
 * neither started nor selected. A good one opens the start game container and becomes the current
 * selection. The finally block restores the selection, listeners and row, and hides any start
 * container that was opened.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using UnityEngine;
using Xunit;

// A server row: name and load status; clicking a full server only warns, any other one is selected.
[Collection("game")]
public class ServerListTests
{
    /// <summary>
    /// Adds a new child object named after T and carrying a single T.
    /// </summary>
    static T Child<T>(GameObject parent) where T : Component
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.transform.parent = parent.transform;
        return o.AddComponent<T>();
    }

    [Fact]
    public void AFullServerOnlyWarnsAndAnotherIsSelected()
    {
        SignalManager signals = Service.Get<SignalManager>();
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        SocketData before = login.GetCurrentSelectServer();
        GameObject go = new GameObject("ServerView");
        ServerView row = go.AddComponent<ServerView>();
        row.sp_status = Child<UISprite>(go);
        row.lb_name = Child<UILabel>(go);
        row.lb_status = Child<UILabel>(go);
        row.wg_new = Child<UIWidget>(go);
        string error = null;
        int starts = 0;
        Action<ErrorPopupParameter> warn = p => error = p.content;
        Action start = () => starts++;
        signals.showErrorPopupSignal.AddListener(warn);
        signals.showStartGameContainerSignal.AddListener(start);
        try
        {
            SocketData full = new SocketData { id = "s9", name = "S9", ip = "10.9", status = "Full" };
            row.Show(full);
            Assert.Equal((Localization.Get("STATUS_FULL"), "status_full"), (row.lb_status.text, row.sp_status.spriteName));
            UICamera.Click(go);
            Assert.Equal((LocalizationText.SERVER_FULL_WARNING, 0), (error, starts));
            Assert.NotSame(full, login.GetCurrentSelectServer());
            // Has no status set, which the row is expected to show as good.
            SocketData good = new SocketData { id = "s8", name = "S8", ip = "10.8" };
            row.Show(good);
            Assert.Equal("status_good", row.sp_status.spriteName);
            UICamera.Click(go);
            Assert.Equal(1, starts);
            Assert.Same(good, login.GetCurrentSelectServer());
        }
        finally
        {
            signals.showErrorPopupSignal.RemoveListener(warn);
            signals.showStartGameContainerSignal.RemoveListener(start);
            login.SetCurrentSelectServer(before);
            UnityEngine.Object.Destroy(go);
            // FindObjectOfType returns null when no container was opened, so ?. then skips Hide.
            UnityEngine.Object.FindObjectOfType<StartGameContainer>()?.Hide();
        }
    }
}
