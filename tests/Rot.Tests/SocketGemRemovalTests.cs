using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The socketed-gem notice: a removal the server confirms is told by name, and the notice closes.
[Collection("game")]
public class SocketGemRemovalTests
{
    [Fact]
    public void AConfirmedRemovalNamesTheGemAndTheEquipmentAndClosesTheNotice()
    {
        UserCollectData collection = Service.Get<UserCollectData>();
        EquipmentCollectData sword = collection.AddNewEquipment(1);
        GemCollectData gem = new GemCollectData { collectID = 9001, ID = 1 };
        gem.SetEquipmentUse(sword.collectID, false);
        EquipmentSelectData select = new EquipmentSelectData(EquipmentSlot.UNKNOW);
        ErrorPopupParameter told = null;
        Action<ErrorPopupParameter> onTold = p => told = p;
        SignalManager signals = Service.Get<SignalManager>();
        signals.showErrorPopupSignal.AddListener(onTold);

        signals.showSocketGemAddedInfoPopupSignal.Dispatch(new ShowSocketGemAddedInfoParameters(gem, select, sword));
        SocketGemAddedInfoPopup popup = UnityEngine.Object.FindObjectOfType<SocketGemAddedInfoPopup>();
        Assert.Equal(Utils.GetSocketGemName(1), popup.infoView.lb_name.text);
        GuildAccountRequestTests.Signal<OnRemoveSocketGemSuccessSignal>().Dispatch();

        signals.showErrorPopupSignal.RemoveListener(onTold);
        collection.equipment.Remove(sword.collectID.ToString());
        Assert.Equal(string.Format(LocalizationText.REMOVE_GEM_SUCCESS_TEXT, Utils.GetSocketGemName(1), Utils.GetEquipmentName(new rot.net.EquipmentConfigId(1))), told.content);
        Assert.NotNull(told.callback);
        Assert.False(popup.gameObject.activeSelf);
    }
}
