/*
 * Promotes the first top-up as one popup in a notify queue. Show keeps the queue parameter and
 * requests the background and model textures, assigning each one in its callback. Top-up breaks
 * the queue and opens the gem shop. Skip and close hide the popup and let the queue continue, and
 * skip also stores a time.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class FirstTopupPopup : BasePopup {
    public GameObject btnTopup;
    public GameObject btnSkip;
    public GameObject btnClose;
    public UITexture bg;
    public UITexture model;

    ShowPopupNotifyParameter parameter;

    private void Awake() {
        base.Awake();
        UIEventListener.Get(btnTopup).onClick += Topup;
        UIEventListener.Get(btnSkip).onClick += Skip;
        UIEventListener.Get(btnClose).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    /// <summary>
    /// Back runs the same path as the close button.
    /// </summary>
    protected override void OnAndroidBack() {
        Close(null);
    }

    public void Show(ShowPopupNotifyParameter parameter) {
        NGUITools.SetActive(gameObject, true);
        this.parameter = parameter;
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.TOPUP_BG, (Texture texture) => {
            bg.mainTexture = texture;
        });
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.TOPUP_AVA, (Texture texture) => {
            model.mainTexture = texture;
        });
    }

    private void Topup(GameObject o) {
        parameter.onBreakQueue.Execute();
        Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(new EventDelegate());
        Hide();
    }

    private void Skip(GameObject o) {
        // The key includes the user id, so each account keeps its own skip time, saved as the
        // next-day time value in string form.
        PlayerPrefsX.SetString("skipTopupForADay" + Service.Get<UserData>().userId, Utils.GetNextDayTimeToLong().ToString());
        Hide();
        parameter.onContinueQueue.Execute();
    }

    private void Close(GameObject o) {
        Hide();
        parameter.onContinueQueue.Execute();
    }
               
}
