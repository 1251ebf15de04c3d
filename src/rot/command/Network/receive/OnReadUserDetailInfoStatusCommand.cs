/*
 * Reports a failed user detail read. The status is logged, then an error popup shows the text
 * localized from the status code with an OK button.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnReadUserDetailInfoStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK));
        }
    }
}
