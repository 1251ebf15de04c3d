// Shows a failed purchase as a localized error popup.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnBuyItemStatusCommand : Command
    {
        [Inject]
        public rot.net.model.recv.RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            // Logs the refused status first, as the other status commands do, before any popup is
            // shown.
            GameLog.NetworkApiStatusLog(status);
            // The status code's name serves as the localization key, so the popup shows that key's
            // text under an OK label.
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null));
        }
    }
}
