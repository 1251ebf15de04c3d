/*
 * Confirmation popup for ranking up the equipment the EquipmentTelvoDexager service holds as main.
 * Show activates it. The rank-up button hides it and then dispatches the rank-up request with that
 * main equipment id, while cancel or the Android back button only close it.
 */
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;

public class EquipmentRankUpConfirmPopup : BasePopup
{
    public NewEquipmentView mainEquipment;
    public UISprite bg_quality;
    public UISprite icon;
    public UISprite sp_star;
    public PropertyInfoView mainStats;
    public UILabel targetStats;
    public UILabel statsTittle;
    public UILabel mainName;
    public UILabel targetName;
    public UILabel lb_note;
    public GameObject btn_rankUp;
    public GameObject btn_cancel;

    protected override void Awake()
    {
        base.Awake();
        Init();
        UIEventListener.Get(btn_rankUp).onClick += Confirm;
        UIEventListener.Get(btn_cancel).onClick += Cancel;
    }

    /// <summary>
    /// The Android back button closes the popup.
    /// </summary>
    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    private void Init()
    {
        // The note text is set once in Awake, not on each Show.
        lb_note.text = LocalizationText.RANKUP_CONFIRM_NOTE;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        ShowStatsMain();
    }

    private void ShowStatsMain()
    {

    }

    private EquipmentCollectData GetEquipmentCollectData()
    {
        EquipmentTelvoDexager equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager>();
        return Service.Get<UserCollectData>().GetEquipmentCollectData(equipmentTelvoDexager.GetEquipmentMain());
    }

    private void Confirm(GameObject o)
    {
        // Hides first; the main equipment id is read from the service at click time.
        Hide();
        Service.Get<SignalManager>().sendEquipmentRankUpSignal.Dispatch(Service.Get<EquipmentTelvoDexager>().GetEquipmentMain());
    }

    private void Cancel(GameObject o)
    {
        Hide();
    }
}
