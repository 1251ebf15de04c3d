/*
 * Lets the player choose which group comparer and which direction an inventory list is sorted by,
 * stores that choice per source, and asks for the list to be redrawn. ChangeRule or SetComparers
 * fills the comparer list and current choice, and Sort then dispatches showInventoryPopupSignal
 * built from the choice and the stored parameter. The drop-down table offers the other comparers.
 * A pick arrives through OnChangeTab and the arrow button through ChangeOrder; both save the
 * choice and sort again.
 */
using rot.main.telvodexager;
using rot.main.sort;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.story;

public class InventorySortingPanelView : strange.extensions.mediation.impl.View
{
	public GameObject container;
	public GameObject mask;
	public GameObject btn_changeOrder;
	public GameObject btn_currentTab;
	public UITable table_tabs;
	public UILabel lb_title;

	private SortOrder order;
	private AbstractInventoryView inventoryView;
	private List<GroupComparer> groupComparers;
	private InventorySortingSelectionView[] selectionViews;
	private GroupComparer comparerSelected;
	/// <summary>
	/// Set by ChangeRule and read by Sort, ChangeOrder and OnChangeTab, so ChangeRule has to run
	/// before any of them.
	/// </summary>
	private SetupSortingParameter parameter;
	private bool isShowTable;

	protected override void Awake()
	{
		base.Awake();

		// Passing true also finds entries that are currently inactive, which InitTable later shows
		// or hides.
		selectionViews = table_tabs.GetComponentsInChildren<InventorySortingSelectionView>(true);
		UIEventListener.Get(mask).onClick += HideTable;
		UIEventListener.Get(btn_currentTab).onClick += ShowTab;
		UIEventListener.Get(btn_changeOrder).onClick += ChangeOrder;
	}

	public void Init(AbstractInventoryView inventoryView, GameObject anchor)
	{
		this.inventoryView = inventoryView;
		container.GetComponent<UIWidget>().SetAnchor(anchor);
		Utils.ShowPanelWithNextDepth(GetComponent<UIPanel>());
	}

	public void ChangeRule(SetupSortingParameter parameter)
	{
		 // Activating the panel here lets the active checks in OnChangeTab and
		 // SortWithCustomRequire pass afterwards.
		 NGUITools.SetActiveSelf(gameObject, true);
		this.parameter = parameter;

		SaveSortingData saveSortingData = Service.Get<GameStaticData>().GetSaveSortingData(parameter.source);

		comparerSelected = null;
		
		// This local shadows the field; it starts as descending and reaches the field through
		// OnChangeOrder below.
		SortOrder order = SortOrder.DESCENDING;

		groupComparers = ScriptableObjectData.inventorySortingTools.GetGroupComparerByCollectType(this.parameter.collectType);
		if (groupComparers.Count > 0)
		{
			comparerSelected = groupComparers[0];
		}

		// A saved choice wins only when its comparer has the same collect type. A save made for
		// another collect type leaves the first comparer and descending order in place.
		if (saveSortingData != null && saveSortingData.comparer.collectType == parameter.collectType)
		{
			comparerSelected = saveSortingData.comparer;
			order = saveSortingData.order;
		}

		lb_title.text = Localization.Get(comparerSelected.localizeKey);
		OnChangeOrder(order);
		
		Sort();
	}

	public void SetComparers(GroupComparer[] gc)
	{
		// Replaces the list and selects its first entry, but keeps the current order and the
		// stored parameter.
		groupComparers = new List<GroupComparer>(gc);
		if (groupComparers.Count > 0)
		{
			comparerSelected = groupComparers[0];
		}

		lb_title.text = Localization.Get(comparerSelected.localizeKey);
		OnChangeOrder(order);
		Sort();
	}

	void ShowTab(GameObject o)
	{
		if (!isShowTable)
		{
			InitTable();
			NGUITools.SetActiveSelf(table_tabs.transform.parent.gameObject, true);
			table_tabs.Reposition();
			isShowTable = true;
		}
		else
		{
			HideTable(o);
		}
	}

	/// <summary>
	/// Example: with comparers A, B, C, D, B selected and five slots, slots 0 to 2 show A, C, D and
	/// slots 3 and 4 are hidden. With no comparers, every slot keeps its previous state.
	/// </summary>
	private void InitTable()
	{
		if (groupComparers.Count > 0)
		{
			List<GroupComparer> groupComparerList = new List<GroupComparer>();
			for (int i = 0; i < groupComparers.Count; i++)
			{
				if (groupComparers[i] != comparerSelected)
				{
					groupComparerList.Add(groupComparers[i]);
				}
			}

			for (int i = 0; i < selectionViews.Length; i++)
			{
				if (i < groupComparerList.Count)
				{
					selectionViews[i].Show(groupComparerList[i]);
				}
				else
				{
					selectionViews[i].Hide();
				}
			}
		}
	}

	void ChangeOrder(GameObject o)
	{
		// The field is flipped first, so the saved record and the sort below both use the new
		// direction.
		OnChangeOrder(order == SortOrder.DESCENDING ? SortOrder.ACCENDING : SortOrder.DESCENDING);
		Service.Get<GameStaticData>().SaveSortingData(parameter.source, new SaveSortingData(comparerSelected, order));
		Sort();
	}

	public void OnChangeTab(GroupComparer groupComparer)
	{
		// Picks are ignored while the panel is inactive; otherwise the table closes, the choice is
		// saved with the current order and the list is sorted again.
		if (NGUITools.GetActive(gameObject))
		{
			HideTable(null);
			comparerSelected = groupComparer;
			lb_title.text = Localization.Get(groupComparer.localizeKey);
			Service.Get<GameStaticData>().SaveSortingData(parameter.source, new SaveSortingData(comparerSelected, order));
			Sort();
		}
	}

	void OnChangeOrder(SortOrder order)
	{
		this.order = order;
		// Descending leaves the arrow sprite unflipped; ascending flips it vertically.
		btn_changeOrder.GetComponent<UISprite>().flip = this.order == SortOrder.DESCENDING ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Vertically;
	}

	void HideTable(GameObject o)
	{
		NGUITools.SetActiveSelf(table_tabs.transform.parent.gameObject, false);
		isShowTable = false;
	}

	public void Sort()
	{
		// Nothing is dispatched without a selected comparer.
		if (comparerSelected != null)
		{
			InventorySortData setupInventorySortingData = new InventorySortData(comparerSelected, order, parameter.purpose, parameter.addtionalComparer);
			Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, parameter.collectType, parameter.inventoryType, parameter.rule, setupInventorySortingData));
		}
	}

	public void SortWithCustomRequire(SortInventoryCustomParameter p)
	{
		if (comparerSelected != null && NGUITools.GetActive(gameObject))
		{
			// A non-null field of p replaces the stored value for this one dispatch only; the
			// stored parameter is left unchanged.
			IGetCollectDataRule rule = p.rule != null ? p.rule : parameter.rule;
			CollectDataComparer addtionalComparer = p.comparer != null ? p.comparer : parameter.addtionalComparer;
			InventorySortData setupInventorySortingData = new InventorySortData(comparerSelected, order, parameter.purpose, addtionalComparer);
			Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(new ShowInventoryParameter(inventoryView, parameter.collectType, parameter.inventoryType, rule, setupInventorySortingData));
		}
	}

	public void Hide()
	{
		NGUITools.SetActiveSelf(gameObject, false);
	}

	public void ReShow()
	{
		NGUITools.SetActiveSelf(gameObject, true);
	}

}
