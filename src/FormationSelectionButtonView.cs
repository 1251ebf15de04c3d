/*
 * One button in the formation list. It shows a formation's name with the user's enhance level for
 * it, and it highlights itself when that formation is the current team's. A click on a button that
 * is not yet selected changes the team's formation: directly for the clone team, and through a
 * server signal for other teams. The paired mediator calls UpdateData again whenever a change
 * succeeds.
 */
using drataTo.Utils.Core;
using rot.main.view;
using rot.net.model.send;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;

public class FormationSelectionButtonView : View
{
	public UISprite sp;

	public UILabel name;

	public Color32 color_select;

	public Color32 color_unselect;

	private FormationInfo formationInfo;

	private void Awake ()
	{
		UIEventListener.Get (gameObject).onClick += Select;
	}

	/// <summary>
	/// Show must run before UpdateData or a click, because both read formationInfo.
	/// </summary>
	public void Show (FormationInfo formationInfo)
	{
		NGUITools.SetActive (gameObject, true);
		this.formationInfo = formationInfo;
		UpdateData ();
	}

	public void UpdateData ()
	{
		bool flag = IsSelectFormation ();
		rot.net.Formation formation = FormationTools.GetFormation (Service.Get<UserData> ().formationData.formations, formationInfo.ID);
		name.text = Utils.GetFormationName (formationInfo.ID) + " " + LocalizationText.LV + "." + formation.enhanceLevel;
		name.color = (flag ? color_select : color_unselect);
		// Selected buttons use bg_26 at width 274, and others use bg_15 at width 255.
		sp.spriteName = ((!flag) ? "bg_15" : "bg_26");
		sp.width = ((!flag) ? 255 : 274);
	}

	public void Hide ()
	{
		NGUITools.SetActive (gameObject, false);
	}

	private void Select (GameObject o)
	{
		if (!IsSelectFormation ()) {
			ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
			// The clone team changes its formation directly on UserTeam, without a request.
			if (showTeamFormationParameter.teamID == Purpose.CLONE) {
				Service.Get<UserTeam> ().ChangeTeamFormation (showTeamFormationParameter.teamID, formationInfo.ID);
			}
			else {
				Service.Get<SignalManager> ().sendChangeTeamFormationIdSignal.Dispatch (new SendChangeFormation (formationInfo.ID, showTeamFormationParameter.teamID));
			}
		}
	}

	private bool IsSelectFormation ()
	{
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		DLog.Log ("show: " + showTeamFormationParameter.teamID + " " + formationInfo.ID + "  " + teamData.formationID);
		return formationInfo.ID == teamData.formationID;
	}
}
