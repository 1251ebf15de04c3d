/*
 * Checks fusion material removal through the remove signal. With 5 and 6 picked, removing 5 leaves
 * 6 and sends one update with { 6 }. Removing 6, the last one, is expected to change nothing and
 * send no update. The manager's materials are emptied before the test and the original ones
 * re-added afterwards.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;
using Xunit;

// Socket gems: the fusion materials picked for a fusion.
[Collection("game")]
public class SocketGemTests
{
    public SocketGemTests(GameFixture game)
    {
    }

    [Fact]
    public void AMaterialIsRemovedWhileAnotherIsLeftButTheLastOneStays()
    {
        SocketGemTelvoDexager gems = Service.Get<SocketGemTelvoDexager>();
        List<int> before = new List<int>(gems.GetFusionMaterials());
        foreach (int id in before) gems.RemoveFusionMaterial(id);
        gems.AddFusionMaterial(5);
        gems.AddFusionMaterial(6);
        List<int[]> updates = new List<int[]>();
        System.Action<int[]> listen = a => updates.Add(a);
        UpdateSocketGemFusionMaterialSignal update = SessionStateTests.Signal<UpdateSocketGemFusionMaterialSignal>();
        update.AddListener(listen);
        SessionStateTests.Signal<RemoveSocketGemFusionMaterialSignal>().Dispatch(5);
        SessionStateTests.Signal<RemoveSocketGemFusionMaterialSignal>().Dispatch(6);
        update.RemoveListener(listen);
        List<int> left = new List<int>(gems.GetFusionMaterials());
        foreach (int id in left) gems.RemoveFusionMaterial(id);
        foreach (int id in before) gems.AddFusionMaterial(id);
        Assert.Equal(new int[] { 6 }, left.ToArray());
        Assert.Equal(new int[] { 6 }, Assert.Single(updates));
    }
}
