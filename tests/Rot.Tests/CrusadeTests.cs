/*
 * Tests how server pushes change crusade state. Send has the fake server deliver a command and its
 * data, then runs three engine frames before the asserts read the result. Each node push must
 * register a new CrusadeData in Service rather than change the old one. An OPEN_TREASURE reply
 * must record the node, set gold and cp to the server's totals and show the merged rewards.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The crusade map: nodes the server pushes and treasures it opens.
[Collection("game")]
public class CrusadeTests
{
    readonly GameServer server;

    public CrusadeTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        // Three frames are run, and the asserts right after rely on the message having been
        // handled within them.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void PushedNodesBecomeTheRegisteredCrusadeDataEachTime()
    {
        SFSObject first = new SFSObject();
        first.PutIntArray("nodes", new int[] { 1, 2 });
        Send("NOTIFY_NEW_CRUSADE_NODES", first);
        CrusadeData one = Service.Get<CrusadeData>();
        SFSObject second = new SFSObject();
        second.PutIntArray("nodes", new int[] { 3 });
        Send("NOTIFY_NEW_CRUSADE_NODES", second);
        // The first object keeps its nodes, so the second push put in a new instance instead of
        // changing this one.
        Assert.Equal(new int[] { 1, 2 }, one.nodes);
        Assert.Equal(new int[] { 3 }, Service.Get<CrusadeData>().nodes);
    }

    [Fact]
    public void AnOpenedTreasureIsRecordedItsRewardsMergedAndTheTotalsSynced()
    {
        UserData user = Service.Get<UserData>();
        int gold = user.gold, cp = user.cp;
        // Registers a CrusadeData if none is set yet, so the reply has somewhere to record the
        // node.
        if (!Service.IsSet<CrusadeData>()) Service.Set(new CrusadeData());
        CrusadeData crusade = Service.Get<CrusadeData>();
        int[] opened = crusade.openedTreasures;
        List<CrusadeRewardData> shown = null;
        System.Action<List<CrusadeRewardData>> listen = r => shown = r;
        Service.Get<SignalManager>().showCrusadeOpenChestPopupSignal.AddListener(listen);
        SFSObject reply = new SFSObject();
        reply.PutInt("nodeId", 12);
        reply.PutInt("gold", 50);
        reply.PutLong("currentGold", 800L);
        reply.PutInt("cp", 3);
        reply.PutInt("currentCp", 13);
        // Repeated results merge: Gold:50 and Cp:3 come first with one each, then RandomCoupon:3
        // with quantity 2 and RandomCoupon:4 with 1.
        reply.PutUtfStringArray("result", new string[] { "RandomCoupon:3", "RandomCoupon:4", "RandomCoupon:3" });
        Send("OPEN_TREASURE", reply);
        Service.Get<SignalManager>().showCrusadeOpenChestPopupSignal.RemoveListener(listen);
        int[] openedAfter = crusade.openedTreasures;
        int goldAfter = user.gold, cpAfter = user.cp;
        // State is restored before asserting, so a failing assert does not leave changed gold, cp
        // or treasures for later tests.
        crusade.openedTreasures = opened;
        user.gold = gold;
        user.SetCP(cp);
        Assert.Contains(12, openedAfter);
        Assert.Equal(800, goldAfter);
        Assert.Equal(13, cpAfter);
        Assert.Equal(new string[] { "Gold:50", "Cp:3", "RandomCoupon:3", "RandomCoupon:4" }, shown.ConvertAll(r => r.reward).ToArray());
        Assert.Equal(new int[] { 1, 1, 2, 1 }, shown.ConvertAll(r => r.quantity).ToArray());
    }
}
