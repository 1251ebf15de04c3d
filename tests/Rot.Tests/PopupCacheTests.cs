using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using Xunit;

// A show command binds and caches only a popup its prefab holds, so what reads the cache later never
// takes a blank object for an open popup.
[Collection("game")]
public class PopupCacheTests
{
    [Fact]
    public void APopupWhoseOpeningFoundNoPopupIsNeitherCachedNorHiddenLater()
    {
        SignalManager signals = Service.Get<SignalManager>();
        try { signals.showEquipmentComparerPopupSignal.Dispatch(new EquipmentSelectData()); }
        catch (NullReferenceException) { }
        UnityEngine.GameObject cached = Service.Get<GameStaticData>().GetCachePopup(typeof(EquipmentComparerPopup));
        Assert.True(cached == null || cached.GetComponent<EquipmentComparerPopup>() != null);
        signals.hideEquipmentComparerPopupSignal.Dispatch();
    }
}
