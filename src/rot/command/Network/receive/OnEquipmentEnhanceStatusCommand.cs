/*
 * A refused equipment enhance request shows the localized text of its status code in an error
 * popup with an uppercase OK button.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnEquipmentEnhanceStatusCommand : Command
    {
        [Inject]
        public RecNotifyApiStatus status { get; set; }

        public override void Execute()
        {
            // The status code's name is the localization key.
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
        }
    }
}
