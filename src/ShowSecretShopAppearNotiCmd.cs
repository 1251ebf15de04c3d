/*
 * Shows the secret-shop-opened message through the error popup signal, with the injected
 * onContinueQueue as its callback so the notify queue resumes from the popup.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ShowSecretShopAppearNotiCmd : strange.extensions.command.impl.Command
{
    [Inject]public ShowPopupNotifyParameter del{get;set;}
    public override void Execute()
    {
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOTI_SECRET_SHOP_OPENED, LocalizationText.OK_UPCASE, del.onContinueQueue, ErrorPopupPriority.DEFAULT));
    }
}
