/*
 * Base for inventory panels that show collectable items in rows of fixed width inside an NGUI
 * scroll view. Show stores the data, type, rule and comparer, runs the subclass hook
 * OnShowInventory, then either rebuilds the row wrapper or only refreshes its visible rows.
 * Subclasses supply the row prefab path, the items per row and the inventory type, and
 * CalculateRowCount and GetRowData use that width to split the flat list into rows. CacheShow sets
 * a flag and re-dispatches the popup signal so that the next Show keeps the current rows.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.main.story;

public abstract class AbstractInventoryView : View
{
    public InventoryRowWrapContent wraptContent;
    public UIWidget inventoryCenterPoint;
    protected CollectType apc;
    protected IGetCollectDataRule rule;
    protected CollectDataComparer comparer;

    protected bool isSavePoint;

    private UIScrollView scrollView;

    public List<ICollectData> collectdata = new List<ICollectData>();

    protected AbstractInventoryView()
    {
    }

    protected override void Start()
    {
        base.Start();
        scrollView = GetComponentInChildren<UIScrollView>();
        scrollView.dragEffect = UIScrollView.DragEffect.Momentum;
    }

    public void Show(List<ICollectData> collectData, CollectType collectType, IGetCollectDataRule rule,
        CollectDataComparer comparer)
    {
        NGUITools.SetActive(gameObject, true);
        collectdata = collectData;
        this.rule = rule;
        this.comparer = comparer;
        apc = collectType;
        // Computed before the subclass hook runs; only the full rebuild branch uses it.
        var rowCount = CalculateRowCount(collectData.Count);
        OnShowInventory(collectData, collectType, rule);
        // A save point set by CacheShow is used only once: the visible rows are refreshed with the
        // new data and the row setup is skipped.
        if (isSavePoint)
        {
            isSavePoint = false;
            wraptContent.UpdateCurrentVisibleRow(collectData);
        }
        else
        {
            wraptContent.Setup(this, collectData, rowCount);
        }
    }

    protected abstract void OnShowInventory(List<ICollectData> collectData, CollectType collectType,
        IGetCollectDataRule rule);

    public abstract string GetRowPath();

    protected abstract int GetNumChildOfRow();

    protected abstract InventoryType GetInventoryType();

    /// <summary>
    /// Ceiling division by the row width: 10 items at 3 per row gives 10/3 = 3 with remainder 1, so
    /// 4 rows; 9 items give 3 and 0 items give 0. Subclasses must return a positive width.
    /// </summary>
    public int CalculateRowCount(int value)
    {
        return value % GetNumChildOfRow() > 0 ? value / GetNumChildOfRow() + 1 : value / GetNumChildOfRow();
    }

    /// <summary>
    /// A row index below 0 or above the row count gives an empty list, and positions past the end
    /// are skipped, so the last row can be short: with 10 items at 3 per row, row 3 holds only item
    /// 9.
    /// </summary>
    public List<ICollectData> GetRowData(List<ICollectData> collectData, int rowIndex)
    {
        var rowData = new List<ICollectData>();
        var totalRow = CalculateRowCount(collectData.Count);
        if (rowIndex >= 0 && rowIndex <= totalRow)
        {
            for (var i = 0; i < GetNumChildOfRow(); i++)
            {
                var index = rowIndex * GetNumChildOfRow() + i;
                if (index < collectData.Count)
                {
                    rowData.Add(collectData[index]);
                }
            }
        }

        return rowData;
    }

    protected void CacheShow(bool savePoint = true)
    {
        // Does nothing while the panel is inactive, so the flag is only set when a re-dispatch
        // happens.
        if (NGUITools.GetActive(gameObject))
        {
            isSavePoint = savePoint;
            Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(this, apc,
                GetInventoryType(), rule, comparer));
        }
    }

    protected virtual void OnUpdate()
    {
    }
}
