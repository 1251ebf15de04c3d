/*
 * Builds an inventory-item lock view with a mask child, clicks the mask, captures the tooltip
 * request it dispatches, and then calls Hide. All cleanup runs before the assertions, which check
 * the tooltip text, that the tooltip is anchored to the mask with an upward offset of 40, and that
 * Hide deactivates the object.
 */
using System;
using drataTo.Utils.Core;
using rot.main.lockFunction;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The mask over a locked inventory item: a click tells the player the hero is locked.
[Collection("game")]
public class LockedItemTests
{
    public LockedItemTests(GameFixture game) { }

    [Fact]
    public void AClickOnTheMaskShowsTheLockedTooltipAboveIt()
    {
        GameObject go = new GameObject("locked");
        // The object stays inactive until wg_locked is assigned, so the view's start-up code sees
        // its mask.
        go.SetActive(false);
        InventoryItemLockedView view = go.AddComponent<InventoryItemLockedView>();
        view.wg_locked = new GameObject("mask");
        view.wg_locked.transform.parent = go.transform;
        go.SetActive(true);
        EngineLoop.RunFrame();
        ShowTooltipAtPositionParameter shown = null;
        Action<ShowTooltipAtPositionParameter> listen = p => shown = p;
        Service.Get<SignalManager>().showTooltipAtPositionSignal.AddListener(listen);
        UICamera.Click(view.wg_locked);
        Service.Get<SignalManager>().showTooltipAtPositionSignal.RemoveListener(listen);
        // Hide is expected to deactivate the view's own object.
        view.Hide();
        bool hidden = !go.activeSelf;
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        Assert.Equal(LocalizationText.HERO_IS_LOCKED, shown.content);
        Assert.Same(view.wg_locked, shown.anchor);
        Assert.Equal(40f, shown.offset.y);
        Assert.True(hidden);
    }
}
