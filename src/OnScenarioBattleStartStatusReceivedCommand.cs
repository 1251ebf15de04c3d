/*
 * Handles an error status for a scenario battle start. It logs the status, stops auto-repeat, and
 * tells the wait manager that a reply arrived under the SCENARIO_REVIVE command id. It then shows
 * a localized error popup keyed by the status code name.
 */
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;
using rot.net.model.recv;

public class OnScenarioBattleStartStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status {get; set;}

    [Inject]
    public SendGetSwitchMatesSignal sendGetSwitchMatesSignal { get; set; }

    public override void Execute()
	{
		GameLog.NetworkApiStatusLog (status);
        Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        Service.Get<rot.main.telvodexager.WaitResponseManager>().OnServerResponse(CmdId.SCENARIO_REVIVE.ToString());

        switch (status.statusCode)
        {
            // An unusable mate gets a RETRY button bound to the delegate built here. Every other
            // status gets an OK button and no callback.
            case StatusCode.UNUSABLE_MATE:
                EventDelegate eventDelegate = new EventDelegate(delegate ()
                {
                 
                });
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.RETRY, eventDelegate));
                break;
            default:
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE));

                break;
        }
    }
}
