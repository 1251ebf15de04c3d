/*
 * Swaps in mining data holding three defence records and listens on the read-record result signal,
 * keeping the bonus and OK callback it receives. One test sends reads for two records and reports
 * two collections. It expects the popup only after the second, and claims only once OK runs. The
 * other test reports a collection above thirty keys received. Dispose removes the listener and
 * restores the mining data and offline-mode key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityEngine;
using Xunit;

// Reading the mine defence records: one request a record, one result popup when every reply is in.
[Collection("game")]
public class MiningRecordTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly MiningData savedMining;
    readonly int savedKey;
    readonly MineDefenseRecord a = new MineDefenseRecord { id = 11 }, b = new MineDefenseRecord { id = 12 }, c = new MineDefenseRecord { id = 13 };
    /// <summary>
    /// -1 marks that the result signal has not fired yet in this test.
    /// </summary>
    int shown = -1;
    EventDelegate onOk;

    public MiningRecordTests(GameFixture game)
    {
        server = game.server;
        savedMining = user.miningData;
        savedKey = user.offlineModeKey;
        user.miningData = new MiningData { defenseRecords = new[] { a, b, c } };
        Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.AddListener(Shown);
    }

    public void Dispose()
    {
        Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.RemoveListener(Shown);
        user.miningData = savedMining;
        user.SetOfflineModeKey(savedKey);
    }

    void Shown(int bonus, EventDelegate ok)
    {
        shown = bonus;
        onOk = ok;
    }

    [Fact]
    public void EachRecordIsReadAndTheLastReplyShowsTheSummedBonusWhoseOkClaimsThem()
    {
        int before = server.Requests.Count;
        Service.Get<MiningReadDefenseRecordManager>().SendReadRecord(new List<MineDefenseRecord> { a, b });
        EngineLoop.RunFrame();
        Assert.Equal(new[] { 11, 12 }, server.Requests.Skip(before).Where(r => r.Command == "MINING_READ_DEFENSE_RECORD").Select(r => r.Params.GetInt("recordId")));

        // The first reply of a two-record batch shows nothing yet.
        Service.Get<MiningReadDefenseRecordManager>().Collected(2, 9);
        Assert.Equal(-1, shown);
        // The second reply completes the batch. The shown bonus is 2 ×
        // offlineModeKeyBonusForReadingDefenseLog, e.g. 10 if the config gives 5, and nothing is
        // claimed until OK runs.
        Service.Get<MiningReadDefenseRecordManager>().Collected(2, 9);
        int bonus = Service.Get<ConfigManager>().GetConstantConfig().offlineModeKeyBonusForReadingDefenseLog;
        Assert.Equal(2 * bonus, shown);
        Assert.False(a.isClaimed);

        // OK claims only the records that were sent, a and b, leaving c. It sets the offline-mode
        // key to 9, the second argument given to Collected.
        onOk.Execute();
        Assert.True(a.isClaimed && b.isClaimed);
        Assert.False(c.isClaimed);
        Assert.Equal(9, user.offlineModeKey);
    }

    [Fact]
    public void OverThirtyKeysReceivedTheBonusShownIsZero()
    {
        Service.Get<MiningReadDefenseRecordManager>().SendReadRecord(new List<MineDefenseRecord> { c });
        // Reading c with 31 keys received shows a bonus of 0.
        Service.Get<MiningReadDefenseRecordManager>().Collected(31, 40);
        Assert.Equal(0, shown);
    }
}
