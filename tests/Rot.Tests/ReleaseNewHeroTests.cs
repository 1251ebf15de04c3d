/*
 * Dispatches the release-new-hero event's signals from the service-located signal manager and
 * checks the popup each one opens. Each popup is switched off afterwards so later tests in the
 * shared collection start without it.
 */
using System;
using drataTo.Utils.Core;
using rot.main.releaseNewHero;
using UnityEngine;
using Xunit;

// The new-hero release event's popups, opened through its signal manager.
[Collection("game")]
public class ReleaseNewHeroTests
{
    [Fact]
    public void TheEventPopupOpensWithTheTimeLeft()
    {
        Service.Get<ReleaseNewHeroSignalManager>().showReleaseNewHeroPopupSignal.Dispatch();
        ReleaseNewHeroPopup popup = UnityEngine.Object.FindObjectOfType<ReleaseNewHeroPopup>();
        Assert.True(popup.gameObject.activeSelf);
        // The label is expected to equal the formatter's output for a remaining time of zero.
        Assert.Equal(Utils.LongTimeToString(0), popup.lb_remainTime.text);
        popup.gameObject.SetActive(false);
    }

    [Fact]
    public void TheMaterialPurchasePopupNamesTheMaterialAndHowManyIHold()
    {
        UserCollectData collection = Service.Get<UserCollectData>();
        // The material is stored under key "m1" but dispatched as ID 3, so the popup is expected
        // to find it by its ID field. The material is removed right after dispatch, so the labels
        // must already be filled when the signal returns.
        collection.releaseHeroMaterial["m1"] = new ReleaseNewHeroMaterialCollectData { ID = 3, quantity = 4 };
        Service.Get<ReleaseNewHeroSignalManager>().showReleaseNewHeroMaterialPuchasePopupSignal.Dispatch(3);
        collection.releaseHeroMaterial.Remove("m1");
        ReleaseNewHeroMaterialPurchasePopup popup = UnityEngine.Object.FindObjectOfType<ReleaseNewHeroMaterialPurchasePopup>();
        Assert.Equal(Localization.Get("RELEASE_NEW_HERO_MATERIAL_3"), popup.lb_name.text);
        Assert.Equal("4", popup.lb_quantity.text);
        popup.gameObject.SetActive(false);
    }
}
