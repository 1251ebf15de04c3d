/*
 * Confirmation popup for enhancing the formation of the team held in
 * GameStaticData.showTeamFormationParameter. Show activates it, lays out the formation's cell
 * markers and fills the labels with the next enhance level's bonuses and gold cost. The enhance
 * button hides the popup and dispatches the PVP enhance signal with the formation ID. Cancel and
 * the Android back button only close it. The level is read again from the user's formation list on
 * every Show, so the popup reflects the state at that moment.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.telvodexager;

public class FormationEnhanceConfirmPopup : BasePopup
{
	/// <summary>
	/// Spacing in local units between neighbouring cell positions on the five-column grid that
	/// UpdateCell lays out.
	/// </summary>
	private const float DELTA = 17.34f;

	public UILabel lb_name;

	public UILabel lb_enhanceLv;

	public UILabel lb_attack;

	public UILabel lb_def;

	public UILabel lb_cost;

	public UILabel lb_note;

	public GameObject cell;

	public GameObject btn_enhance;

	public GameObject btn_cancel;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_cancel).onClick += Hide;
		UIEventListener.Get (btn_enhance).onClick += Enhance;
	}

    protected override void onEnable()
    {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.FORMATION_ENHANCE_POPUP);
    }

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		UpdateCell ();
		UpdateStat ();
	}

	private void UpdateCell ()
	{
		ArenaTeamFormationConfig arenaTeamFormationConfig = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ();
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		FormationInfo arenaTeamFormation = arenaTeamFormationConfig.GetArenaTeamFormation (teamData.formationID);
		List<int> cells = arenaTeamFormation.cells;
		// Each child of cell is placed by a one-based cell number on a five-wide grid. For
		// example, cell 7 gives num 6, an x index of 6 % 5 = 1 and a y index of 6 / 5 = 1, so its
		// position is (17.34, -17.34). cells needs at least as many entries as cell has children.
		for (int i = 0; i < cell.transform.childCount; i++) {
			int num = cells [i] - 1;
			int row = num % 5;
			int column = num / 5;
			Transform transform = cell.transform.GetChild (i);
			transform.transform.localPosition = new Vector3 (row * DELTA, -column * DELTA);
		}
	}

	private void UpdateStat ()
	{
		ArenaTeamFormationConfig arenaTeamFormationConfig = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ();
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		rot.net.Formation formation = FormationTools.GetFormation (Service.Get<UserData> ().formationData.formations, teamData.formationID);
		// Both lookups use enhanceLevel + 1, so the popup shows what the next level costs and
		// gives, and the level label reads current to next, such as 2 to 3.
		FormationEnhanceRequirements enhanceRequirements = arenaTeamFormationConfig.GetEnhanceRequirements (formation.enhanceLevel + 1);
		FormationEnhanceStats enhanceStats = arenaTeamFormationConfig.GetEnhanceStats (teamData.formationID, formation.enhanceLevel + 1);
		lb_def.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_DEFENSE, enhanceStats.defBonus);
		lb_attack.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_ATTACK, enhanceStats.atkBonus);
		lb_enhanceLv.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_LEVEL, formation.enhanceLevel, formation.enhanceLevel + 1);
		lb_name.text = string.Format (LocalizationText.FORMATION_ENHANCE_CONFIRM_NAME, Utils.GetFormationName (teamData.formationID));
		lb_cost.text = Utils.NumberFormat (enhanceRequirements.gold);
		lb_note.text = LocalizationText.FORMATION_ENHANCE_CONFIRM_NOTE;
	}

	private void Enhance (GameObject o)
	{
		// The popup closes before the request is sent, and the formation ID is read from the
		// current team at click time.
		Hide ();
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		Service.Get<SignalManager> ().sendPvpEnhanceFormationSignal.Dispatch (teamData.formationID);
	}
}
