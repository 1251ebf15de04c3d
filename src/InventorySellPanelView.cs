/*
 * Panel with a sell button and a cancel button that drives multi-sell mode for one collection
 * type. A sell click while the shared sell list is empty switches the view state to MULTI_SELL,
 * re-sorts the inventory with a type-specific rule, starts multi-sell and shows the cancel button.
 * A sell click with items in the list opens the confirm popup instead. Cancelling resets the view
 * state, signals the cancel and hides the cancel button.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.main.story;

public class InventorySellPanelView : strange.extensions.mediation.impl.View {

	public GameObject container;

	public GameObject btn_sell;

	public GameObject btn_cancelSell;

	public UITable table;

	private CollectType collectType;

	private SellSource souce;

	private bool sendSignal = true;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_sell).onClick += ClickSellButton;
		UIEventListener.Get(btn_cancelSell).onClick += CancelSellMultiEquipment;
	}

	public void Instantiate(SellSource source, GameObject anchor) {
		souce = source;
		container.GetComponent<UIWidget>().SetAnchor(anchor);
		Utils.ShowPanelWithNextDepth(GetComponent<UIPanel>());
	}

	/// <summary>
	/// Resets the panel for a new collection type. sendSignal is cleared around the call, so only
	/// the cancel button is hidden and table re-laid; no view-state change or cancel signal goes
	/// out.
	/// </summary>
	public void Setup(CollectType collectType) {
		this.collectType = collectType;
		sendSignal = false;
		CancelSellMultiEquipment(null);
		sendSignal = true;
	}

	public void ClickSellButton(GameObject o) {
		// An empty sell list enters sell mode; a non-empty list opens the multi-sell confirmation
		// instead.
		if (Service.Get<MultiSellData>().SellListCount() == 0) {
			Service.Get<GameStaticData>().SetCurViewState(ViewState.MULTI_SELL);
			ShowInventoryInSellState();
			Service.Get<SignalManager>().startMultiSellSignal.Dispatch(collectType);
			NGUITools.SetActive(btn_cancelSell, true);
		table.Reposition();
	}
	else {
		Service.Get<SignalManager>().showMultiSellConfirmPopupSignal.Dispatch();
}
	}

public void CancelSellMultiEquipment(GameObject o) {
	if (sendSignal) {
		Service.Get<GameStaticData>().SetCurViewState(ViewState.NONE);
		Service.Get<SignalManager>().cancelMultiSellSignal.Dispatch();
	}
	NGUITools.SetActive(btn_cancelSell, false);
table.Reposition();
	}

/// <summary>
/// Picks the filter rule by type. Scrolls use GetScrollHasQuantityCollectDataRule. Heroes use
/// GetHeroWithOutTeam with a HeroLockedComparer. Gems and equipment pass a null rule. Every other
/// type keeps the default rule with a null comparer.
/// </summary>
private void ShowInventoryInSellState() {
	IGetCollectDataRule rule = new DefaultGetCollectDataRule();
	CollectDataComparer comparer = null;
	if (collectType == CollectType.COMBINE_SCROLL) {
		rule = new GetScrollHasQuantityCollectDataRule();
	}
	if (collectType == CollectType.HERO) {
		rule = new GetHeroWithOutTeam();
		comparer = new HeroLockedComparer();
	}
	if (collectType == CollectType.SOCKET_GEM) {
		rule = null;
	}
	if (collectType == CollectType.EQUIPMENT) {
		rule = null;
	}
	Service.Get<SignalManager>().sortInventoryWithCustomRule.Dispatch(new rot.main.sort.SortInventoryCustomParameter(rule, comparer));
}
}
