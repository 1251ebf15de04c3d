/*
 * Shows the pending rewards from RewardReceiveManager in the item views already placed under this
 * popup. Extra views are hidden, and rewards beyond the view count are not shown. Closing by
 * button or Android back hides the popup and then runs the parameter's onContinueQueue.
 */
using UnityEngine;

using drataTo.Utils.Core;


public class RewardReceiveNotifyPopup : BasePopup
{
    public GameObject btn_close;
    private ShowPopupNotifyParameter parameter;

    ReciveGiftItemView[] itemViews;

    protected override void Awake()
    {
        base.Awake();
        itemViews = GetComponentsInChildren<ReciveGiftItemView>(true);
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show(ShowPopupNotifyParameter m_parameter)
    {
        NGUITools.SetActiveSelf(gameObject, true);

        parameter = m_parameter;

        var rewardInfoList = Service.Get<RewardReceiveManager>().GetRewards();
        for (int i = 0; i < itemViews.Length; i++)
        {
            if (i < rewardInfoList.Count)
                itemViews[i].Show(rewardInfoList[i]);
            else
                itemViews[i].Hide();
        }

        // AutoInitAtlas returns false, so atlases are loaded here after the item views are filled.
        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    }

    void Hide(GameObject obj)
    {
        Hide();
        parameter.onContinueQueue.Execute();
    }

    protected override bool AutoInitAtlas()
    {
        return false;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    protected override void OnAndroidBack()
    {
        Hide(null);
    }
}
