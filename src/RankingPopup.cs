/*
 * Drives a ranking popup that shows a board and top player for the selected tab from a shared
 * ranking cache. Opening it runs Show, which activates the object and then, one frame later,
 * starts a refresh countdown and builds the chosen tab. Update counts that countdown down, keeps
 * the bottom tip label current, and asks for the popup to be shown again when it runs out. Tab
 * changes read the board straight from the cache and either fill the views or show a per-tab
 * no-data message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.view;
using rot.main.telvodexager;
using rot.main.signals;
using rot.main;

/// <summary>
/// Popup for ranking boards, one per RankingTabType; currentTab decides both which board is drawn
/// and which no-data text is used.
/// </summary>
public class RankingPopup : BasePopup 
{
    public UITexture        bg;
    public UITable tabContainer;
    public RankingTabView[] tabViews;
    public RankingBoardView boardView;
    public RankingTopPlayerView topPlayerView;
    public GameObject btnRule;
    public UILabel lbNoData;
    public UILabel lbNote;

    private RankingTabType currentTab;

    private bool isWaitingResponse;

    /// <summary>
    /// Seconds until an automatic refresh request; any value at or below zero means no countdown is
    /// running.
    /// </summary>
    private float nextUpdateInSeconds;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btnRule).onClick += OnTapRule;

        // The background texture loads through a callback, so bg keeps its previous texture until
        // the load succeeds.
        RotTextureTools.OnGetTextureSuccess getTextureSuccess = (Texture texture) => {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, getTextureSuccess);

        InitResourcesPanel();
    }

    private void InitResourcesPanel()
    {
        EventDelegate callbackDelegate = new EventDelegate(
            delegate () {
                BackPopup();
            }
        );
        InstantiateUserResourcesPanelParameter parameter = new InstantiateUserResourcesPanelParameter(gameObject, 
            new UpdateType[] { UpdateType.GEM, UpdateType.GOLD, UpdateType.CLOVER }, LocalizationText.RANKING_TITLE, callbackDelegate
            , UserResourcesLeftCornerType.None);
        // The next line looks for the panel among this object's children, so it must exist by the
        // time Dispatch returns or DisableChat throws on null.
        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(parameter);
        UserResourcesView userResourcesView = GetComponentInChildren<UserResourcesView>();
        userResourcesView.DisableChat();
    }

    protected void Update()
    {
        // Counts down only while positive, so the refresh request below is sent once per
        // countdown; Delay starts a new one.
        if(nextUpdateInSeconds > 0)
        {
            nextUpdateInSeconds -= Time.deltaTime;
            // Called after the decrement, so on the frame the timer crosses zero the tip label is
            // cleared.
            ShowTipNote();

            if(nextUpdateInSeconds <= 0)
            {
                isWaitingResponse = true;
                Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters());
            }
        }
    }

    private void ShowTipNote()
    {
        if(nextUpdateInSeconds <= 0)
        {
            lbNote.text = string.Empty;
            return;
        }

        // The remaining time is cut to whole seconds, e.g. 12.8 shows as 12.
        lbNote.text = string.Format(LocalizationText.RANKING_BOTTOM_TIP, Utils.LongTimeToString((long)nextUpdateInSeconds));
    }

    private void OnTapRule(GameObject o)
    {
        Service.Get<SignalManager>().showRankingRulePopupSignal.Dispatch();
    }

    public void Show(RankingTabType tabType)
    {
        currentTab = tabType;
        Activate();

        StartCoroutine(Delay());
    }

    public void OnChangeTab(RankingTabType tabType)
    {
        currentTab = tabType;
        tabContainer.Reposition();

        RankingCacheData cacheData = Service.Get<RankingCacheData>();
        // Treats the response as still pending while the cache has not been filled.
        isWaitingResponse = !cacheData.IsInited();

        // An empty board hides both views and shows the no-data text; otherwise the board view
        // gets the tab type and the top-player view gets that board's top entry.
        RankingBoardData board = cacheData.GetBoard(tabType);
        if(board.IsEmpty())
        {
            boardView.Hide();
            topPlayerView.Hide();
            ShowNoData(true);
        }
        else
        {
            ShowNoData(false);
            boardView.Show(tabType);

            RankingBoardItemData topData = board.GetTopPlayer();
            topPlayerView.Show(topData);
        }
    }

    public void Refresh()
    {
        StartCoroutine(Delay());
    }

    public void OnReceiveResponse()
    {
        if (!isWaitingResponse || !gameObject.activeInHierarchy)
            return;

        RankingCacheData cacheData = Service.Get<RankingCacheData>();
        if(cacheData.IsInited())
        {
            isWaitingResponse = true;
        }
    }

    private void Activate()
    {
        NGUITools.SetActive(gameObject, true);
    }

    private IEnumerator Delay()
    {
        yield return null;

        // The countdown is the cache's next update plus a configured delay, e.g. 120 + 5 gives 125
        // seconds before the refresh request in Update.
        nextUpdateInSeconds = Service.Get<RankingCacheData>().GetNextUpdate() +
            Service.Get<ConfigManager>().GetRankingConfig().GetRankingConstants().delayAutoRefreshRanking;
        DLog.Log(nextUpdateInSeconds, Color.magenta);
        ShowTab(currentTab);
    }

   


    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Back;
    }

    private void ShowTab(RankingTabType tabType)
    {
        // Only the first tab view with a matching type is activated; with no match none is, but
        // the board is still built.
        for (int i = 0; i < tabViews.Length; i++)
        {
            if (tabViews[i].type == tabType)
            {
                tabViews[i].Activate();
                break;
            }
        }
   
        OnChangeTab(tabType);
    }

    private void ShowNoData(bool value)
    {
        // Passing false, or a tab type not listed below, leaves the label empty.
        string txt = string.Empty;
        if (value)
        {
            switch (currentTab)
            {
                case RankingTabType.ARENA:
                    txt = LocalizationText.RANKING_NO_DATA_ARENA;
                    break;
                case RankingTabType.FORTUNE:
                    txt = LocalizationText.RANKING_NO_DATA_FORTUNE;
                    break;
                case RankingTabType.LEVEL:
                    txt = LocalizationText.RANKING_NO_DATA_LEVEL;
                    break;
                case RankingTabType.ONLINE:
                    txt = LocalizationText.RANKING_NO_DATA_ONLINE;
                    break;
                case RankingTabType.POWER:
                    txt = LocalizationText.RANKING_NO_DATA_POWER;
                    break;
            }
        }

        lbNoData.text = txt;
    }
}
