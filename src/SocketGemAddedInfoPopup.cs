/*
 * Shows details of a socket gem already set in a piece of equipment and offers to remove or
 * replace it. Show stores the gem and the equipment selection, which the button handlers read, so
 * Show must come first. Remove only asks for confirmation and sends the removal request. The
 * success path continues in OnRemoveGem, called by the mediator, which reports the result and, on
 * OK, reopens the equipment comparer with the stored selection.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.send;
using UnityEngine;

public class SocketGemAddedInfoPopup : BasePopup
{
    public SocketGemInfoPopup infoView;

    public GameObject btnClose;
    public GameObject btnRemove;
    public GameObject btnReplace;

    private GemCollectData gemCollectData;
    private EquipmentSelectData equipmentSelectData;

    protected override void Awake()
    {
        base.Awake();

        // Hide(GameObject) adapts the click delegate's signature to the base Hide().
        UIEventListener.Get(btnClose).onClick += Hide;
        UIEventListener.Get(btnRemove).onClick += Remove;
        UIEventListener.Get(btnReplace).onClick += Replace;
    }

    public void Show(ShowSocketGemAddedInfoParameters param)
    {
        NGUITools.SetActive(gameObject, true);
        gemCollectData = param.gemCollectData;
        equipmentSelectData = param.equipmentSelectData;
        infoView.Show(gemCollectData);
    }

    /// <summary>
    /// Runs after removal succeeds. This popup hides immediately while the message stays open.
    /// </summary>
    public void OnRemoveGem()
    {
        EventDelegate callback = new EventDelegate(() =>
        {
            Service.Get<SignalManager>().showEquipmentComparerPopupSignal.Dispatch(equipmentSelectData);
        });
        EquipmentData equipment = Service.Get<UserCollectData>().GetEquipmentCollectData(gemCollectData.GetEquipmentUsed()).GetEquipmentData();
        string gemName = Utils.GetSocketGemName(gemCollectData.ID);
        string equipName = Utils.GetEquipmentName(equipment.GetConfigId());
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Format(LocalizationText.REMOVE_GEM_SUCCESS_TEXT, gemName, equipName), LocalizationText.OK_UPCASE, callback));
        Hide();
    }

    private void Hide(GameObject obj)
    {
        Hide();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    /// <summary>
    /// The gem's GetEquipmentUsed() id drives both the equipment lookup for the confirm text and
    /// the removal request.
    /// </summary>
    private void Remove(GameObject o)
    {
        EventDelegate callback = new EventDelegate(() =>
        {
            Service.Get<SignalManager>().sendRemoveSocketGemFromEquipmentSignal.Dispatch(
                new SendRemoveSocketGemFromEquipment(gemCollectData.GetEquipmentUsed(), 0));
        });
        EquipmentData equipment = Service.Get<UserCollectData>().GetEquipmentCollectData(gemCollectData.GetEquipmentUsed()).GetEquipmentData();
        string gemName = Utils.GetSocketGemName(gemCollectData.ID);
        string equipName = Utils.GetEquipmentName(equipment.GetConfigId());
        Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, string.Format(LocalizationText.REMOVE_GEM_CONFIRM_TEXT, gemName, equipName), null, callback, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
    }

    /// <summary>
    /// Opens the equip popup for the same equipment with the flag true, then closes this popup.
    /// </summary>
    private void Replace(GameObject o)
    {
        Service.Get<SignalManager>().showSocketGemEquipPopupSignal.Dispatch(
            new ShowSocketGemEquipParameters(equipmentSelectData, Service.Get<UserCollectData>().GetEquipmentCollectData(gemCollectData.GetEquipmentUsed()), true));
        Hide();
    }
}
