/*
 * Opens the dungeon briefing for dungeon 1 on map 1 and checks its parts: the resource bar shows
 * the key label and formatted gold, and the popup has a team view and a mate switch table. It also
 * checks that opening sent a SWITCH_MATES request among those recorded after the count taken
 * first. The finally block restores the current dungeon and hides the popup.
 */
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using UnityEngine;
using Xunit;

// The dungeon briefing: it builds the resource bar with the keys, the team and the mates' table,
// and asks the server for the mates.
[Collection("game")]
public class DungeonBriefingTests
{
    readonly GameServer server;

    public DungeonBriefingTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void TheBriefingOpensWithItsResourceBarTeamAndMatesTable()
    {
        DungeonData dungeon = Service.Get<DungeonData>();
        DungeonInfo saved = dungeon.CurrentDungeon;
        dungeon.CurrentDungeon = new DungeonInfo { id = 1, mapID = 1, difficult = 0, mode = DungeonMode.NORMAL };
        int before = server.Requests.Count;
        try
        {
            Service.Get<SignalManager>().showDungeonBriefingPopupSignal.Dispatch();
            // One frame runs after the show signal before the popup is read from the cache.
            EngineLoop.RunFrame();
            DungeonBriefingPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(DungeonBriefingPopup)).GetComponent<DungeonBriefingPopup>();
            Assert.True(popup.gameObject.activeSelf);
            UserResourcesView bar = popup.GetComponentInChildren<UserResourcesView>();
            Assert.True(bar.keyLb.transform.parent.gameObject.activeSelf);
            Assert.Equal(Utils.NumberFormat(Service.Get<UserData>().gold), bar.goldLb.text);
            Assert.NotNull(popup.GetComponentInChildren<TeamView>());
            Assert.NotNull(popup.wg_friend.GetComponentInChildren<SwitchMateTable>());
            Assert.Contains(server.Requests.Skip(before), r => r.Command == "SWITCH_MATES");
        }
        finally
        {
            dungeon.CurrentDungeon = saved;
            SessionStateTests.Signal<rot.main.signals.HideDungeonBriefingPopupSignal>().Dispatch();
        }
    }
}
