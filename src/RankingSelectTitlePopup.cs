/*
 * Lets the player pick which earned ranking title to display. Awake builds one item row per
 * RankingTabType value and caches those rows along with their shared toggle group. Each Show fills
 * rows from the cached user titles and hides the surplus. Confirm reads the toggle that is active
 * in that group, maps it back to its row's title index, and dispatches a change-title signal.
 */
using rot.main.telvodexager;
using rot.main.view;
using drataTo.Utils.Core;
using UnityEngine;

public class RankingSelectTitlePopup : BasePopup
{
    public UITable table;
    public GameObject btnClose;
    public GameObject btnConfirm;

    RankingSelectTitleItemView[] itemViews;
    /// <summary>
    /// NGUI toggle group shared by all rows, read from the first row in Awake.
    /// </summary>
    int toggleGroup;

    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btnClose).onClick += Close;
        UIEventListener.Get(btnConfirm).onClick += Confirm;

        // One row per enum value is the upper bound. For example, three tab types give three rows,
        // even if the user holds fewer titles.
        int count = System.Enum.GetValues(typeof(RankingTabType)).Length;
        GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Ranking/RankingSelectTitleItemView");

        for (int i = 0; i < count; i++)
        {
            NGUITools.AddChild(table.gameObject, prefab);
        }

        // Passing true includes inactive children, so rows hidden by an earlier Show are still
        // collected.
        itemViews = GetComponentsInChildren<RankingSelectTitleItemView>(true);
        toggleGroup = itemViews[0].toggle.group;
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        RankingCacheData cacheData = Service.Get<RankingCacheData>();
        RankingTitleData[] titles = cacheData.GetUserTitles();
        // Rows whose typeIndex matches this index start with their toggle on.
        int currentData = cacheData.GetUserCurrentTitle().typeIndex;

        for (int i = 0; i < itemViews.Length; i++)
        {
            if (i < titles.Length)
            {
                itemViews[i].Show(titles[i], currentData);
            }
            else
            {
                // Surplus rows are hidden. If titles holds 1 entry and there are 3 rows, rows 1
                // and 2 are hidden.
                itemViews[i].Hide();
            }
        }

        table.Reposition();
    }

    void Close(GameObject o)
    {
        // Deactivates directly with NGUITools rather than calling Hide, unlike Confirm.
        NGUITools.SetActive(gameObject, false);
    }

    void Confirm(GameObject o)
    {
        UIToggle tg = UIToggle.GetActiveToggle(toggleGroup);
        // The toggle sits on a child of the row, so its parent carries the
        // RankingSelectTitleItemView holding the title index.
        int index = tg.transform.parent.GetComponent<RankingSelectTitleItemView>().GetId();

        Service.Get<SignalManager>().sendChangeRankingTitleSignal.Dispatch(index);
        Hide();
    }
}
