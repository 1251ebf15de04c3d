/*
 * Dispatches the secret shop notice with a counting callback, captures the error popup it raises,
 * and checks the popup's text. It also checks that the queue goes on only when the popup's
 * callback runs.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// The notice that the secret shop has opened, taken from the notice queue.
[Collection("game")]
public class SecretShopNoticeTests
{
    [Fact]
    public void TheNoticeSaysTheShopOpenedAndItsOkGoesOnWithTheQueue()
    {
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        int continued = 0;
        GuildAccountRequestTests.Signal<ShowSecretShopAppearNotiSinal>().Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => continued++), null));
        EngineLoop.RunFrame();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        ErrorPopupParameter popup = Assert.Single(popups);
        Assert.Equal(LocalizationText.NOTI_SECRET_SHOP_OPENED, popup.content);
        // 0 here shows the notice does not continue the queue by itself.
        Assert.Equal(0, continued);
        popup.callback.Execute();
        Assert.Equal(1, continued);
    }
}
