// Shows the localized error for a refused newbie gift claim, as the other status commands do.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnClaimNewbieGiftStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null));
        }
    }
}
