/*
 * Tests the scenario start path. checkAndStartScenarioSignal checks the dungeon keys for the
 * current stage; with enough keys it sends the normal or elite start, and otherwise it stops auto
 * repeat and shows an error without sending. Ready makes stage 2 current and sets the key count
 * exactly by adding the difference, and Dispose restores the saved stage and key count the same
 * way after each test. The last tests check the AUTOPLAY request and DungeonConfig's next and
 * previous stage lookups.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// Starting a scenario stage: the key check, the normal or elite start, the auto-play ask, the stage order.
[Collection("game")]
public class DungeonStartTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// Read when xunit creates the instance, which happens once per test, so the saved values are
    /// the ones from before this test.
    /// </summary>
    readonly UserData user = Service.Get<UserData>();
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly DungeonInfo savedDungeon;
    readonly int savedKeys;

    public DungeonStartTests(GameFixture game)
    {
        server = game.server;
        savedDungeon = dungeon.CurrentDungeon;
        savedKeys = user.dungeonKeys;
    }

    public void Dispose()
    {
        dungeon.CurrentDungeon = savedDungeon;
        // AddKeys takes a change, not a total: with 7 keys saved and 3 now, it adds 4.
        user.AddKeys(UserData.KeyCode.Dungeon, savedKeys - user.dungeonKeys);
    }

    // The stage to start and exactly this many keys.
    void Ready(DungeonMode mode, int keys)
    {
        dungeon.CurrentDungeon = new DungeonInfo { id = 2, mapID = 1, difficult = 1, mode = mode };
        user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
    }

    [Fact]
    public void WithTheKeysANormalStageStartsWithTheSelectedMateAndTeam()
    {
        ConstantConfig constant = Service.Get<ConfigManager>().GetConstantConfig();
        // Exactly the key count the constant config requires for a normal stage.
        Ready(DungeonMode.NORMAL, constant.dungeonKeyRequired);
        Service.Get<SwitchMateTelvoDexager>().SetCurrentSelectMate("mate-2");
        int before = server.Requests.Count;
        Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
        EngineLoop.RunFrame();
        // Single fails if the start request was sent zero times or more than once since the count.
        GameServer.Request start = server.Requests.Skip(before).Single(r => r.Command == "SCENARIO_START_BATTLE");
        Assert.Equal(2, start.Params.GetInt("scenarioId"));
        Assert.Equal("mate-2", start.Params.GetUtfString("selectedFriendId"));
        Assert.Equal((int)user.dungeonTeamID, start.Params.GetInt("selectedTeamId"));
    }

    [Fact]
    public void AnEliteStageNeedsTheEliteKeyCountElseAutoRepeatStopsAndTheErrorShows()
    {
        ConstantConfig constant = Service.Get<ConfigManager>().GetConstantConfig();
        // One key short of the elite requirement: auto repeat must stop, the error must show and
        // no request may be sent.
        Ready(DungeonMode.ELITE, constant.eliteModeKeyRequired - 1);
        bool stopped = false;
        ErrorPopupParameter error = null;
        Action stop = () => stopped = true;
        Action<ErrorPopupParameter> show = e => error = e;
        Service.Get<SignalManager>().stopAutoRepeatSignal.AddListener(stop);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(show);
        int before = server.Requests.Count;
        Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
        Service.Get<SignalManager>().stopAutoRepeatSignal.RemoveListener(stop);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(show);
        Assert.True(stopped);
        Assert.Equal(LocalizationText.DUNGEON_NOT_ENOUGH_KEY, error.content);
        Assert.Equal(before, server.Requests.Count);

        Ready(DungeonMode.ELITE, constant.eliteModeKeyRequired);
        Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
        EngineLoop.RunFrame();
        // Skip(before) also covers the failed attempt, which must have added no requests.
        Assert.Equal(2, server.Requests.Skip(before).Single(r => r.Command == "SCENARIO_ELITE_START_BATTLE").Params.GetInt("scenarioId"));
    }

    [Fact]
    public void AutoPlayIsAskedForByStage()
    {
        // The SendAutoplay built with 15 must reach the server as dungeonId 15; Last picks the
        // newest AUTOPLAY request.
        Service.Get<SignalManager>().SendAutoplaySignal.Dispatch(new Barebones.Networking.SendAutoplay(15));
        EngineLoop.RunFrame();
        Assert.Equal(15, server.Requests.Last(r => r.Command == "AUTOPLAY").Params.GetInt("dungeonId"));
    }

    [Fact]
    public void StagesFollowEachOtherAcrossMapsAndEndAtBothEnds()
    {
        DungeonConfig config = Service.Get<ConfigManager>().GetDungeonConfig();
        // In the loaded table the next normal stage after 3 is 13, not 4; stage 15 has no next,
        // stage 1 has no previous, and the unknown id 999 also gives END_OF_SCENARIO.
        Assert.Equal(13, config.GetNextDungeon(3, DungeonMode.NORMAL));
        Assert.Equal(3, config.GetPreviousDungeon(13, DungeonMode.NORMAL));
        Assert.Equal(DungeonConfig.END_OF_SCENARIO, config.GetNextDungeon(15, DungeonMode.NORMAL));
        Assert.Equal(DungeonConfig.END_OF_SCENARIO, config.GetPreviousDungeon(1, DungeonMode.NORMAL));
        Assert.Equal(DungeonConfig.END_OF_SCENARIO, config.GetNextDungeon(999, DungeonMode.NORMAL));
    }
}
