/*
 * Handles a failed guild notice write: the API status is logged and an error popup shows the text
 * localized from the status code's name, with an OK button.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnWriteGuildNoticeStatusCommand : Command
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
