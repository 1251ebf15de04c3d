// A refused request for locking a hero: shows the text of its status code.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

namespace Assets.Scripts.command.Network.receive
{
    public class OnLockHeroStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
