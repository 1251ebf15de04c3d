/*
 * Builds an ArenaRecordPopup by hand under the MainBoostrap object, with a list of three row views
 * whose widgets are bare child objects. It then fills the user's arena data with two battle logs
 * and checks the rows after Show, then the close button. Logs 900 and 60 seconds old land newest
 * first in the first two rows, and the spare third row is hidden. Dispose restores the saved arena
 * data and destroys the popup.
 */
using System;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main.view;
using UnityEngine;
using Xunit;

// The arena battle-log popup lists the cached battle logs, newest first, one per row.
[Collection("game")]
public class ArenaBattleLogTests : IDisposable
{
    readonly GameObject go = new GameObject("ArenaRecordPopup");
    readonly UserSecondArenaData saved = Service.Get<UserData>().userSecondArenaData;

    public ArenaBattleLogTests(GameFixture game) { }

    public void Dispose()
    {
        Service.Get<UserData>().userSecondArenaData = saved;
        UnityEngine.Object.Destroy(go);
    }

    static T Child<T>(GameObject parent) where T : Component
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.transform.parent = parent.transform;
        return o.AddComponent<T>();
    }

    static ArenaRecordView Row(GameObject list)
    {
        GameObject o = new GameObject("row");
        // Unity delays a component's Awake on an inactive object until the object is activated, so
        // the view's start-up runs only after every widget field below is set.
        o.SetActive(false);
        o.transform.parent = list.transform;
        ArenaRecordView row = o.AddComponent<ArenaRecordView>();
        row.sp_flag = Child<UISprite>(o);
        row.sp_avatar = Child<UITexture>(o);
        row.lb_winlose = Child<UILabel>(o);
        row.lb_arenaPoint = Child<UILabel>(o);
        row.lb_arenaPointAdjustment = Child<UILabel>(o);
        row.lb_defenderlevel = Child<UILabel>(o);
        row.lb_name = Child<UILabel>(o);
        row.lb_time = Child<UILabel>(o);
        row.btn_visit = new GameObject("btn_visit");
        row.btn_visit.transform.parent = o.transform;
        o.SetActive(true);
        return row;
    }

    [Fact]
    public void ThePopupListsTheLogsNewestFirstAndHidesSpareRows()
    {
        // The popup root is kept inactive for the same reason: its components wake only once the
        // list, rows and close button are attached.
        go.SetActive(false);
        go.transform.parent = GameObject.Find("MainBoostrap").transform;
        GameObject list = new GameObject("list");
        list.transform.parent = go.transform;
        list.AddComponent<SimpleWrapContent>();
        ArenaRecordView[] rows = { Row(list), Row(list), Row(list) };
        ArenaRecordPopup popup = go.AddComponent<ArenaRecordPopup>();
        popup.btn_close = new GameObject("close");
        popup.btn_close.transform.parent = go.transform;
        go.SetActive(true);
        // Seconds since the Unix epoch by the game's clock, so the log times are relative to
        // RotTime rather than the machine clock.
        long now = (long)(RotTime.GetCurrentTime() - new DateTime(1970, 1, 1)).TotalSeconds;
        Service.Get<UserData>().userSecondArenaData = new UserSecondArenaData();
        Service.Get<UserData>().userSecondArenaData.battleLogs = new[]
        {
            new BattleLog { timeInSeconds = (now - 900).ToString(), defenderDisplayName = "Old", defenderAvatar = "" },
            new BattleLog { timeInSeconds = (now - 60).ToString(), defenderDisplayName = "New", defenderAvatar = "" },
        };
        popup.Show();
        Assert.Equal("New", rows[0].lb_name.text);
        Assert.Equal("Old", rows[1].lb_name.text);
        Assert.False(rows[2].gameObject.activeSelf);
        // The close click needs one frame to hide the popup.
        UICamera.Click(popup.btn_close);
        EngineLoop.RunFrame();
        Assert.False(go.activeSelf);
    }
}
