/*
 * Tests the DevilPiecePopup for one tower: which owned pieces it lists and reveals, how it lays
 * them out in rows, and when its acquire button sends the claim. Own writes shard entries into
 * UserCollectData and returns their keys, so each test can remove them in a finally block. Open
 * dispatches the show signal and takes the popup from the popup cache; later opens give back the
 * same popup, which is why it is hidden at the end of each test. Each test uses its own tower
 * number so its shards do not mix with another test's.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The tower boss's pieces: shown on the 5x5 grid as they are owned, and claimed when all 25 are.
[Collection("game")]
public class DevilPieceTests
{
    /// <summary>
    /// Vertex colour of a piece that is not revealed; the tests read the mesh colours by index.
    /// </summary>
    static readonly Color HIDDEN = Color.black;

    static List<string> Own(int tower, int pieces)
    {
        List<string> keys = new List<string>();
        for (int p = 1; p <= pieces; p++)
        {
            // Example: tower 71, piece 3 gives shard id 7103, used as the key, collectID and ID.
            int id = tower * 100 + p;
            Service.Get<UserCollectData>().shard[id.ToString()] = new ShardCollectData { collectID = id, ID = id, quantities = 1 };
            keys.Add(id.ToString());
        }
        return keys;
    }

    static DevilPiecePopup Open(int tower)
    {
        SessionStateTests.Signal<ShowDevilPiecePopupSignal>().Dispatch(tower);
        return Service.Get<GameStaticData>().GetCachePopup(typeof(DevilPiecePopup)).GetComponent<DevilPiecePopup>();
    }

    [Fact]
    public void AllTwentyFivePiecesClaimTheDevilAndFewerGiveTheError()
    {
        SignalManager signals = Service.Get<SignalManager>();
        // 24 pieces, one short of 25, so the first click must show NOT_ENOUGH_SHARD and send no
        // claim.
        List<string> keys = Own(71, 24);
        int claimed = 0;
        ErrorPopupParameter error = null;
        System.Action<int> onClaim = t => claimed = t;
        System.Action<ErrorPopupParameter> onError = e => error = e;
        signals.sendDevilAcquiredRequest.AddListener(onClaim);
        signals.showErrorPopupSignal.AddListener(onError);
        try
        {
            DevilPiecePopup popup = Open(71);
            UICamera.Click(popup.btn_acquired);
            Assert.Equal(LocalizationText.NOT_ENOUGH_SHARD, error.content);
            Assert.Equal(0, claimed);
            // Own(71, 25) rewrites pieces 1 to 24 and adds piece 25; the key list then holds
            // duplicates, and Dictionary.Remove returns false for keys already gone.
            keys.AddRange(Own(71, 25));
            UICamera.Click(popup.btn_acquired);
            // The claim signal carries the tower number.
            Assert.Equal(71, claimed);
            NGUITools.SetActive(popup.gameObject, false);
        }
        finally
        {
            signals.sendDevilAcquiredRequest.RemoveListener(onClaim);
            signals.showErrorPopupSignal.RemoveListener(onError);
            foreach (string k in keys) Service.Get<UserCollectData>().shard.Remove(k);
        }
    }

    [Fact]
    public void TheOpenedPopupScrollsItsPiecesAndDrawsTheDevilAboveItsPanel()
    {
        List<string> keys = Own(75, 2);
        try
        {
            DevilPiecePopup popup = Open(75);
            int pieces = popup.GetComponentsInChildren<DevilPieceInventoryItemView>().Length;
            // Frames are run before the scroll and render settings are read.
            for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
            Assert.Equal(2, pieces);
            Assert.Equal(UIScrollView.DragEffect.Momentum, popup.GetComponentInChildren<UIScrollView>().dragEffect);
            // The devil mesh must render two queues above the panel's starting render queue.
            Assert.Equal(popup.GetComponent<UIPanel>().startingRenderQueue + 2, popup.meshRenderer.material.renderQueue);
            NGUITools.SetActive(popup.gameObject, false);
        }
        finally
        {
            foreach (string k in keys) Service.Get<UserCollectData>().shard.Remove(k);
        }
    }

    [Fact]
    public void OnlyTheShownTowersOwnedPiecesAreRevealed()
    {
        List<string> keys = Own(72, 1);
        try
        {
            DevilPiecePopup popup = Open(72);
            // With piece 1 of tower 72 owned, colour 0 is not black while colour 2 is; reopening
            // for tower 73, where nothing is owned, turns colour 0 black again.
            Assert.NotEqual(HIDDEN, popup.meshFilter.mesh.colors[0]);
            Assert.Equal(HIDDEN, popup.meshFilter.mesh.colors[2]);
            popup = Open(73);
            Assert.Equal(HIDDEN, popup.meshFilter.mesh.colors[0]);
            NGUITools.SetActive(popup.gameObject, false);
        }
        finally
        {
            foreach (string k in keys) Service.Get<UserCollectData>().shard.Remove(k);
        }
    }

    [Fact]
    public void TheTowersPiecesFillRowsOfFiveAndLaterRowsHide()
    {
        List<string> keys = Own(74, 7);
        try
        {
            DevilPiecePopup popup = Open(74);
            List<BaseInventoryRowView> rows = new List<BaseInventoryRowView>();
            foreach (BaseInventoryRowView row in popup.GetComponentsInChildren<BaseInventoryRowView>()) rows.Add(row);
            // Seven pieces fill one row of five and a second row of two. With three pieces there
            // must be one row, and since GetComponentsInChildren skips inactive objects, the old
            // second row has to be deactivated.
            Assert.Equal(2, rows.Count);
            Assert.Equal(5, rows[0].GetComponentsInChildren<DevilPieceInventoryItemView>().Length);
            Assert.Equal(2, rows[1].GetComponentsInChildren<DevilPieceInventoryItemView>().Length);
            foreach (string k in keys) Service.Get<UserCollectData>().shard.Remove(k);
            keys = Own(74, 3);
            Open(74);
            Assert.Single(popup.GetComponentsInChildren<BaseInventoryRowView>());
            Assert.Equal(3, popup.GetComponentsInChildren<DevilPieceInventoryItemView>().Length);
            NGUITools.SetActive(popup.gameObject, false);
        }
        finally
        {
            foreach (string k in keys) Service.Get<UserCollectData>().shard.Remove(k);
        }
    }
}
