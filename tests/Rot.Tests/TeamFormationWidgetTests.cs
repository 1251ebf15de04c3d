/*
 * The test builds a formation widget inside a new panel and checks that each part anchors to its
 * parent. It then places a separate sorting panel at an anchor of its own. The panel is destroyed
 * in a finally block, so it goes away even when an assert fails.
 */
using drataTo.Utils.Core;
using rot.main.sort;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;
using Xunit;

// The team formation widget a formation popup puts in its panel, and a sorting panel put at an anchor.
[Collection("game")]
public class TeamFormationWidgetTests
{
    [Fact]
    public void TheWidgetFillsThePanelAndItsSortingPanelTakesTheInventory()
    {
        UIPanel panel = new GameObject("panel").AddComponent<UIPanel>();
        try
        {
            Service.Get<SignalManager>().instantiateTeamFormationSignal.Dispatch(panel, SortingSource.ARENA_FORMATION_POPUP);
            EngineLoop.RunFrame();
            TeamFormationView view = panel.GetComponentInChildren<TeamFormationView>();
            // The widget anchors its left edge to the panel, and its own sorting panel anchors to
            // the widget's inventory view.
            Assert.Equal(panel.transform, view.GetComponent<UIWidget>().leftAnchor.target);
            Assert.Equal(view.inventoryView.transform, view.sortingPanel.container.GetComponent<UIWidget>().leftAnchor.target);
            // The edit view has five slots.
            Assert.Equal(5, view.editView.slot.Length);

            GameObject anchor = new GameObject("anchor");
            anchor.transform.parent = panel.transform;
            // A sorting panel made through the signal anchors to the given anchor object, not to
            // the inventory it sorts.
            SessionStateTests.Signal<rot.main.signals.InstantiateInventorySortingPanelSignal>().Dispatch(view.inventoryView, anchor);
            InventorySortingPanelView sorting = anchor.GetComponentInChildren<InventorySortingPanelView>();
            Assert.Equal(anchor.transform, sorting.container.GetComponent<UIWidget>().leftAnchor.target);
        }
        finally
        {
            Object.Destroy(panel.gameObject);
        }
    }
}
