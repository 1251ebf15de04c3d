using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The equipment details tell whether an owned piece is worn: bound-when-equipped only while no hero wears it.
[Collection("game")]
public class EquipmentInUseTests
{
    [Fact]
    public void TheBoundWhenEquippedNoteShowsOnlyWhileNoHeroWearsIt()
    {
        UserCollectData collection = Service.Get<UserCollectData>();
        EquipmentCollectData sword = collection.AddNewEquipment(1);
        Service.Get<SignalManager>().showEquipmentInfoPopupSignal.Dispatch(sword);
        EquipmentInfoPopup popup = Object.FindObjectOfType<EquipmentInfoPopup>();
        bool noteWhileFree = popup.lb_itemquipped.gameObject.activeSelf;
        // The popup is shown again because it reads the worn state when shown. The same instance
        // found above is reused.
        sword.SetHeroUse(1, false);
        Service.Get<SignalManager>().showEquipmentInfoPopupSignal.Dispatch(sword);
        bool noteWhileWorn = popup.lb_itemquipped.gameObject.activeSelf;
        bool wornMarkWhileWorn = popup.wg_inuse.activeSelf;
        collection.equipment.Remove(sword.collectID.ToString());
        popup.gameObject.SetActive(false);
        Assert.True(noteWhileFree);
        Assert.False(noteWhileWorn);
        Assert.True(wornMarkWhileWorn);
    }
}
