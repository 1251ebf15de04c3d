/*
 * Handles a failed single raid ticket reply by logging the status and showing an error popup,
 * localized from the status code's name, with an OK button.
 */
using rot.main.telvodexager;
using rot.net;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnUseRaidTicketStatusCommand : Command
	{
		[Inject]
		public RecNotifyApiStatus status { get; set; }		

		public override void Execute ()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK, null));
        }
	}
}
