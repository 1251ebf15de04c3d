// Shows a refused tower start as a localized error popup.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

public class OnTowerStartStatusCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));
	}
}
