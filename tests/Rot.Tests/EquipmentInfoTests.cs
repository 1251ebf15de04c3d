/*
 * Opens the cached info popup for a newly added piece, checks that it is active and names the
 * piece, then hides it through the hide signal fetched by type. The piece is removed in finally,
 * so the shared collection is unchanged even if an assert fails.
 */
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The equipment info popup, as the player opens it, and its hiding by the program's signal.
[Collection("game")]
public class EquipmentInfoTests
{
    [Fact]
    public void TheInfoPopupShowsTheItemAndTheHideSignalClosesIt()
    {
        SignalManager signals = Service.Get<SignalManager>();
        UserCollectData collect = Service.Get<UserCollectData>();
        EquipmentCollectData sword = collect.AddNewEquipment(1);
        try
        {
            signals.showEquipmentInfoPopupSignal.Dispatch(sword);
            GameObject popup = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentInfoPopup));
            Assert.True(popup.activeSelf);
            // Only requires the piece's name to appear somewhere within the label text.
            Assert.Contains(Utils.GetEquipmentName(sword.GetEquipmentData().GetConfigId()), popup.GetComponent<EquipmentInfoPopup>().nameLb.text);
            SessionStateTests.Signal<HideEquipmentInfoPopupSignal>().Dispatch();
            Assert.False(popup.activeSelf);
        }
        finally
        {
            collect.equipment.Remove(sword.collectID.ToString());
        }
    }
}
