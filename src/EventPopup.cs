/*
 * Hosts the event list popup. Awake collects the entries and tabs under the table once, inactive
 * ones included. Each Show activates the popup, refreshes the claimable badges, shows only the
 * entries whose IsEnableEvent holds and repositions the table; the panel depth is raised on the
 * first Show only. While the popup is open, Update refreshes the badges every half second and the
 * server-time label every frame.
 */
using rot.tools.gameEvent;
using UnityEngine;

public class EventPopup : BasePopup {
    public GameObject notify_levelUp;
    public GameObject notify_newbie;
    public GameObject notify_freekey;
    public GameObject notify_scenarioClear;
    public GameObject notify_incharge;

    public GameObject btn_close;
    public UILabel lb_serverTime;
    public UITable table;
    public UIPanel panel;
    private AbsItemEnable[] itemViews;
    private EventPopupItemView[] eventTab;
    private UIToggle[] toggles;

    private const float DELAY = 0.5f;
    private float time;
    /// <summary>
    /// True until the first Show, so the panel depth change happens once.
    /// </summary>
    private bool isInit = true;

    protected override void Awake() {
        base.Awake();
        itemViews = table.GetComponentsInChildren<AbsItemEnable>(true);
        eventTab = table.GetComponentsInChildren<EventPopupItemView>(true);
        toggles = GetComponentsInChildren<UIToggle>();
        UIEventListener.Get(btn_close).onClick += Close;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show() {
        if (isInit) {
            Utils.ShowPanelWithNextDepth(panel);
            isInit = false;
        }
        NGUITools.SetActive(gameObject, true);
        CheckNotify();
        CheckEventDuration();
        // Restarts the badge timer, so the next refresh comes half a second after showing.
        time = 0f;
    }

    private void CheckEventDuration() {
        for (int i = 0; i < itemViews.Length; i++) {
            if (itemViews[i].IsEnableEvent()) {
                itemViews[i].Show();
            } else {
                itemViews[i].Hide();
            }
        }
        table.Reposition();
    }

    private void Close(GameObject o) {
        Hide();
    }

    private void Update() {
        // Time is reset to 0 after each crossing, so this check always passes and acts as a
        // repeating 0.5-second timer.
        if(time < DELAY) {
            time += Time.deltaTime;
            if(time >= DELAY) {
                CheckNotify();
                time = 0f;
            }
        }
        UpdateServerTime();
    }

    private void CheckNotify() {
        NGUITools.SetActive(notify_newbie, GameEventTool.HasNewbieGiftCanClaim());
        NGUITools.SetActive(notify_freekey, GameEventTool.HasFreeKeyGiftCanClaim());
        NGUITools.SetActive(notify_levelUp, GameEventTool.HasLevelUpGiftCanClaim());
        NGUITools.SetActive(notify_scenarioClear, GameEventTool.HasScenarioClearGiftCanClaim());
        NGUITools.SetActive(notify_incharge, GameEventTool.HasInchargeGiftCanClaim());
    }

    public void SetActiveEvent(GameEventType type) {
        // Selects the first tab whose type matches by switching on its toggle; later matches are
        // ignored.
        for(int i = 0; i < eventTab.Length; i++) {
            if(eventTab[i].type == type) {
                eventTab[i].GetComponent<UIToggle>().value = true;
                break;
            }
        }
    }

    private void UpdateServerTime() {
        string time = Utils.TimeToString(RotTime.GetCurrentTimeWithTimeZone());
        lb_serverTime.text = string.Format(LocalizationText.SERVER_TIME_FORMAT, time);
    }

}
