/*
 * Shows a countdown popup that offers a dungeon revive. Show resets a 10-second timer and a
 * message with the revives left, Update counts the timer down, and Finish fires the close button's
 * signal, either at timeout or at once when no revives remain.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main;

public class ReviveSelectionView : BasePopup
{

    public rot.main.view.ButtonView continueBtn;
    public rot.main.view.ButtonView closeBtn;
    public UILabel timer;
    public UILabel messageLb;


    private float duration;
    private bool isClosed;

    internal void Init()
    {

    }

    internal void Show()
    {      
        NGUITools.SetActive(gameObject, true);
        duration = 10;
        isClosed = false;
        // Revives left are the VIP retry cap minus revives already used; at zero or below, the
        // popup closes straight away.
        int value = Service.Get<UserData>().vipPrivileges.maxDungeonRetryTime - Service.Get<DungeonData>().reviveTimes;
        messageLb.text = string.Format(LocalizationText.QUIT_DUNGEON_NODE, value);
        if (value <= 0)
        {
            Hide();
            Finish();
        }
    }


    // Update is called once per frame
    void Update()
    {
        duration -= Time.deltaTime;
        // Adding 0.9 before truncating rounds most fractions up, so 9.3 shows as 10.
        timer.text = ((int)(duration + 0.9f)).ToString();

        // isClosed makes the timeout fire only once a showing.
        if (duration <= 0 && !isClosed)
        {
            Finish();
        }
    }

    void Finish()
    {
        isClosed = true;
        closeBtn.clickSignal.Dispatch();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }
}
