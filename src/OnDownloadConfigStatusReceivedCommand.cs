// A refused config download shows why, and its retry starts the download again, as a failed cache load does.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using rot.telvoDexager;
using strange.extensions.command.impl;

public class OnDownloadConfigStatusReceivedCommand : Command
{
    [Inject]
    public RecNotifyApiStatus status { get; set; }

    public override void Execute()
    {
        GameLog.NetworkApiStatusLog(status);
        EventDelegate retry = new EventDelegate(delegate() {
            Service.Get<DownloadConfigManager>().StartDownloadConfig();
        });
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.RETRY_UPCASE, retry));
    }
}
