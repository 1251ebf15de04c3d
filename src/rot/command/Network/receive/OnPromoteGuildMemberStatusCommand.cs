/*
 * Reports a failed guild member promotion: the status is logged, and its status code as a string
 * is used as the localization key for an error popup with an OK button.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.command.impl;
using rot.net;
using rot.net.model.recv;

namespace rot.command.Network.receive
{
    public class OnPromoteGuildMemberStatusCommand : Command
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
