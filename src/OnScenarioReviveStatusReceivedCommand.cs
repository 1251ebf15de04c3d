// Handles a refused revive: logs the status and shows its error; the leader stays fallen, and the error's button ends the battle lost.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net.model.recv;
using strange.extensions.command.impl;

public class OnScenarioReviveStatusReceivedCommand : Command
{
	[Inject]
	public RecNotifyApiStatus status { get; set; }

	public override void Execute()
	{
		GameLog.NetworkApiStatusLog(status);
		EventDelegate giveUp = new EventDelegate(delegate ()
		{
			Service.Get<SignalManager>().finishDungeonBattleSignal.Dispatch(false);
		});
		Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(Localization.Get(status.statusCode.ToString()), LocalizationText.OK_UPCASE, giveUp));
	}
}
