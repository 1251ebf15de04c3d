/*
 * Shows today's and the next day's free-gem reward as one popup in a notify queue, and calls
 * SetChecked on the free-gem service each time it is shown. Update rewrites the remaining-time
 * label every frame. OK hides the popup and continues the queue. The event button opens the event
 * popup on the free-gem tab and breaks the queue.
 */
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.telvodexager;

public class FreeGemRewardPopup : BasePopup
{
    public UILabel lb_remain;
    public UILabel lb_quantity;
    public UILabel lb_nextReward;

    public GameObject btn_toEvent;
    public GameObject btn_ok;
    public UITable table;

    ShowPopupNotifyParameter parameter;
    private FreeGemTelvoDexager TelvoDexager {
        get {return Service.Get<FreeGemTelvoDexager>();}
    }

    private string RemainTime {
        get {
            return Utils.LongTimeToString(TelvoDexager.RemainTime);
        }
    }
    protected override void Awake() {
        base.Awake();
        UIEventListener.Get(btn_toEvent).onClick += ToEvent;
        UIEventListener.Get(btn_ok).onClick += Ok;
    }

    public void Show(ShowPopupNotifyParameter parameter) {
        NGUITools.SetActiveSelf(gameObject, true);
        this.parameter = parameter;
        lb_quantity.text = TelvoDexager.CurrentDayReward.ToString();
        lb_nextReward.text = TelvoDexager.NextDayReward.ToString();
        table.Reposition();
        TelvoDexager.SetChecked();
    }

    private void Update() {
        lb_remain.text = LocalizationText.TIME_REMAINING + " " + RemainTime;
    }

    private void ToEvent(GameObject o) {
        Hide();
        Service.Get<SignalManager>().showEventPopupSignal.Dispatch();
        // The tab is chosen one frame later, after the event popup has been requested through the
        // signal.
        RotCoroutiner.StartCoroutine(Delay());
        parameter.onBreakQueue.Execute();
    }

    IEnumerator Delay() {
        yield return null;
        // The event popup is taken from the popup cache by its type.
        EventPopup eventPopup = Service.Get<GameStaticData>().GetCachePopup(typeof(EventPopup)).GetComponent<EventPopup>();
        eventPopup.SetActiveEvent(rot.tools.gameEvent.GameEventType.CheckInGem);
    }

    private void Ok(GameObject o) {
        Hide();
        parameter.onContinueQueue.Execute();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.None;
    }

    /// <summary>
    /// Back behaves like OK and continues the queue.
    /// </summary>
    protected override void OnAndroidBack() {
        Ok(null);
    }

}
