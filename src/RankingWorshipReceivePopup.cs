/*
 * Shows the reward a player got from being worshipped, then resumes a queued notification flow.
 * Show formats the worship count and clover amount into the message and clears the cached
 * worship-receive entry. Closing, by the OK button or Android back, hides the popup and runs the
 * queue's continue callback if one was supplied.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;
using UnityEngine;

public class RankingWorshipReceivePopup : BasePopup
{
    public UILabel content;
    public GameObject btnOk;

    /// <summary>
    /// Stored in Show and read in Hide(GameObject) to continue the notification queue.
    /// </summary>
    ShowPopupNotifyParameter parameter;

    protected override void Awake()
    {
        base.Awake();

        // Binds the Hide(GameObject) overload, so the queue callback runs as well as the base
        // hide.
        UIEventListener.Get(btnOk).onClick += Hide;
    }

    public void Show(RankingWorshipReceiveParameters param, ShowPopupNotifyParameter notifyParam)
    {
        NGUITools.SetActive(gameObject, true);
        this.parameter = notifyParam;
        content.text = string.Format(LocalizationText.RANKING_TOP_WORSHIP_REWARD, param.worshipTime, param.clover);

        // Removes the cached worship-receive entry once its message has been displayed.
        Service.Get<RankingCacheData>().RemoveCacheWorshipReceive();
    }
    
    private void Hide(GameObject o)
    {
        Hide();
        // The continue callback is optional, so it runs only when it is non-null.
        if(parameter.onContinueQueue != null)
        {
            parameter.onContinueQueue.Execute();
        }
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        base.OnAndroidBack();

        // Routes back presses through the same path as the OK button, so the queue still
        // continues.
        Hide(null);
    }
}

/// <summary>
/// Carries the worship count and clover reward that are formatted into the popup text.
/// </summary>
public class RankingWorshipReceiveParameters
{
    public int worshipTime;
    public int clover;

    public RankingWorshipReceiveParameters(int worshipTime, int clover)
    {
        this.worshipTime = worshipTime;
        this.clover = clover;
    }
}
