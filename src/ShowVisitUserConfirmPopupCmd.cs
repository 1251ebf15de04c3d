/*
 * Asks the player to confirm visiting another user, with data[0] formatted into the message;
 * confirming stores the team and exit delegate in GameStaticData, then requests that user's
 * details with data[1] and the VISIT goal.
 */
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;

public class ShowVisitUserConfirmPopupCmd : strange.extensions.command.impl.Command {

	[Inject] public EventDelegate exitDelegate {get;set;}
	/// <summary>
	/// Needs at least two entries: index 0 goes into the message and index 1 is sent with the
	/// detail request.
	/// </summary>
	[Inject] public string[] data {get;set;}
	[Inject] public Purpose teamId {get;set;}
	
	public ShowVisitUserConfirmPopupCmd()
	{
		
	}
	
	public override void Execute ()
	{
		string message = string.Format(LocalizationText.DO_YOU_WANT_VISIT,data[0]);
		
		EventDelegate goVisit = new EventDelegate(() =>
		                                          {
					                                  Service.Get<GameStaticData>().visitUserParameter = new VisitUserParameter(teamId,exitDelegate);
			                                          Service.Get<SignalManager>().sendReadUserDetailWithGoalSignal.Dispatch(data[1],ReadUserDetailGoal.VISIT);
		                                          });
        ConfirmPopupParameter popupParameter = new ConfirmPopupParameter(string.Empty,message,null,goVisit);
		
		Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(popupParameter);
	}
}
