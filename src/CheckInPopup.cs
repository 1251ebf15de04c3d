/*
 * Builds the check-in reward grid once, then on each show fills every cell and scrolls toward the
 * next claimable day. Awake calls Init, which adds one CheckInRewardView prefab per configured
 * gift under the table, so Show can reach each cell by child index. Show refreshes the claimed-day
 * label and passes each cell its gift and position. Closing hides the popup and runs the callback
 * given to Show.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.net;

public class CheckInPopup : BasePopup {
    public UILabel lb_signin;
    public UITable table;
    public GameObject btn_close;
    private EventDelegate onClose;
    private UIScrollBar scrollBar;
    protected override void Awake() {
        base.Awake();
        scrollBar = GetComponentInChildren<UIScrollBar>();
        UIEventListener.Get(btn_close).onClick += Close;
        Init();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(EventDelegate onClose) {
        this.onClose = onClose;
        NGUITools.SetActive(gameObject, true);
        ShowData();
        EventConfig eventConfig = Service.Get<ConfigManager>().GetEventConfig();
        int[] receivedGifts = Service.Get<UserData>().eventData.checkInData.receivedGifts;
        int[] checkedGifts = Service.Get<UserData>().eventData.checkInData.claimedGifts;
        // Stays 0 unless some received day i equals the claimed count, meaning day i is received
        // but not yet claimed; that cell becomes the scroll target.
        int currentIndex = 0;
        for (int i = 0; i < eventConfig.checkInGifts.Count; i++) {
            // Gifts are looked up by 1-based day number, while table children are 0-based.
            CheckInGift gift = eventConfig.GetCheckInGift(i + 1);
            Transform child = table.transform.GetChild(i);

            CheckInRewardView item = child.GetComponent<CheckInRewardView>();
            item.Show(gift, i);
            if (i < receivedGifts.Length) {
                if (i == checkedGifts.Length) {
                    currentIndex = i;
                }
            }
        }
        // Integer division turns the row into a fraction: 28 gifts in 4 columns give maxRow 7, and
        // currentIndex 9 gives row 2, so the bar is set to 2/7.
        int maxRow = eventConfig.checkInGifts.Count / table.columns;
        int currentRow = currentIndex / table.columns;
        scrollBar.value = (float)currentRow / maxRow;

    }

    private void Init() {
        EventConfig eventConfig = Service.Get<ConfigManager>().GetEventConfig();
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Event/CheckInRewardView");
        for (int i = 0; i < eventConfig.checkInGifts.Count; i++) {
            NGUITools.AddChild(table.gameObject, prefab);
        }

        table.Reposition();
    }

    public void ShowData() {
        EventData eventData = Service.Get<UserData>().eventData;

        // The label shows how many days have been claimed.
        lb_signin.text = eventData.checkInData.claimedGifts.Length.ToString();
    }

    private void Close(GameObject o) {
        Hide();
        if (onClose != null) {
            onClose.Execute();
        }
    }

}
