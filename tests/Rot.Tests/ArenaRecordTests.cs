/*
 * Builds an ArenaRecordView by hand, with a child object for each sprite and label. It shows one
 * second-arena battle record as a win and then again as a loss, checking the flag sprite, the
 * coloured point change, the points, the name and the relative time. A click on visit is caught on
 * the visit-confirm signal to check the defender's name and id. The EventDelegate carried by that
 * signal is then run to check that it brings up the second arena popup. The finally block hides
 * any such popup and destroys the row, whatever the asserts do.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// A second-arena battle-history row: result, point change, and a visit to the defender, whose way back opens the arena.
[Collection("game")]
public class ArenaRecordTests
{
    /// <summary>
    /// The fixture is requested but not kept; the test works only through global services.
    /// </summary>
    public ArenaRecordTests(GameFixture game)
    {
    }

    /// <summary>
    /// Puts each widget on its own child GameObject, named after its type and parented under the
    /// row.
    /// </summary>
    static T Child<T>(GameObject parent) where T : Component
    {
        GameObject o = new GameObject(typeof(T).Name);
        o.transform.parent = parent.transform;
        return o.AddComponent<T>();
    }

    [Fact]
    public void ARowShowsWinOrLossWithThePointChangeAndVisitsTheDefender()
    {
        GameObject go = new GameObject("ArenaRecord");
        // The row is kept inactive until every field is set, so the view does not start with null
        // fields.
        go.SetActive(false);
        ArenaRecordView row = go.AddComponent<ArenaRecordView>();
        row.sp_flag = Child<UISprite>(go);
        row.sp_avatar = Child<UITexture>(go);
        row.lb_winlose = Child<UILabel>(go);
        row.lb_arenaPoint = Child<UILabel>(go);
        row.lb_arenaPointAdjustment = Child<UILabel>(go);
        row.lb_defenderlevel = Child<UILabel>(go);
        row.lb_name = Child<UILabel>(go);
        row.lb_time = Child<UILabel>(go);
        row.btn_visit = new GameObject("btn_visit");
        row.btn_visit.transform.parent = go.transform;
        go.SetActive(true);
        try
        {
            // The current game time in Unix seconds. The record is stamped 600 seconds earlier, so
            // the time label should end with the ago text.
            long now = (long)(RotTime.GetCurrentTime() - new DateTime(1970, 1, 1)).TotalSeconds;
            SecondArenaRecordData log = new SecondArenaRecordData { win = true, timeInSeconds = (now - 600).ToString(), attackerPostBattleArenaPoint = 1012, attackerArenaPointAdjustment = 12, defenderId = "u5", defenderDisplayName = "Bo", defenderAvatar = "", defenderLevelAtBattleTime = 9 };
            row.Show(log, 0);
            Assert.Equal("win", row.sp_flag.spriteName);
            // A gain of 12 on a win is expected in green with a plus sign. On a loss the same 12
            // is expected in red as -12.
            Assert.Equal("[00FF01] (+12)[-]", row.lb_arenaPointAdjustment.text);
            Assert.Equal("1012", row.lb_arenaPoint.text);
            Assert.Equal("Bo", row.lb_name.text);
            Assert.EndsWith(" " + LocalizationText.AGO, row.lb_time.text);

            // The same record is reused with only win flipped, so the sign and colour can come
            // from win alone.
            log.win = false;
            row.Show(log, 0);
            Assert.Equal("lose", row.sp_flag.spriteName);
            Assert.Equal("[FF0000] (-12)[-]", row.lb_arenaPointAdjustment.text);

            string[] asked = null;
            EventDelegate back = null;
            // The signal's second argument is expected to hold the name and then the id; the third
            // is the callback for coming back.
            Action<Purpose, string[], EventDelegate> listen = (p, s, e) => { asked = s; back = e; };
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.AddListener(listen);
            UICamera.Click(row.btn_visit);
            Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.RemoveListener(listen);
            Assert.Equal(new[] { "Bo", "u5" }, asked);
            // Running the return callback, followed by a few frames, must bring the second arena
            // popup into the scene.
            back.Execute();
            for (int i = 0; i < 4; i++) EngineLoop.RunFrame();
            Assert.NotNull(UnityEngine.Object.FindObjectOfType<SecondArenaPopup>());
        }
        finally
        {
            foreach (SecondArenaPopup arena in UnityEngine.Object.FindObjectsOfType<SecondArenaPopup>()) NGUITools.SetActive(arena.gameObject, false);
            UnityEngine.Object.Destroy(go);
        }
    }
}
