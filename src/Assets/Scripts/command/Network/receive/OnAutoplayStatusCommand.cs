// A refused autoplay check stops the auto-repeat and says why, as a refused battle start does.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.receive
{
    public class OnAutoplayStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            GameLog.NetworkApiStatusLog(status);
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
