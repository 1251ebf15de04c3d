/*
 * Gold cost button for the next formation enhance level of the team in showTeamFormationParameter.
 * UpdateData shows the button only when the formation is below the configured maximum level and
 * the player's level meets the next level's requirement, and it caches the gold cost. A click
 * compares the player's gold with that cached cost. If gold is short, it offers a way to the gold
 * shop tab; otherwise it opens the enhance confirmation popup.
 */
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.config;
using rot.main.telvodexager;

public class FormationEnhanceCostView : MonoBehaviour
{
	public UILabel lb_cost;

	private int cost;

	private void Awake ()
	{
		UIEventListener.Get (gameObject).onClick += SendEnhance;
	}

	public void UpdateData ()
	{
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		rot.net.Formation formation = FormationTools.GetFormation (Service.Get<UserData> ().formationData.formations, teamData.formationID);
		bool active = false;
		if (formation.enhanceLevel < Service.Get<ConfigManager> ().GetConstantConfig ().maxFormationEnhanceLv) {
			FormationEnhanceRequirements enhanceRequirements = Service.Get<ConfigManager> ().GetArenaTeamFormationConfig ().GetEnhanceRequirements (formation.enhanceLevel + 1);
			int level = Service.Get<UserData> ().GetLevel ();
			int level2 = enhanceRequirements.level;
			if (level >= level2) {
				active = true;
				// cost is written only here, so while the button stays hidden it keeps its
				// previous value, which is zero before the first successful update.
				cost = enhanceRequirements.gold;
				lb_cost.text = cost.ToString ();
			}
		}
		NGUITools.SetActive (gameObject, active);
	}

	private void SendEnhance (GameObject o)
	{
		bool flag = Service.Get<UserData> ().gold < cost;
		if (flag) {
			// When gold is short, the confirm popup carries a delegate that opens the gold tab
			// through quickShowChestSignal with an empty callback.
			EventDelegate eventDelegate = new EventDelegate (delegate {
				Service.Get<SignalManager> ().quickShowChestSignal.Dispatch (DrawShopTab.Gold, new EventDelegate (delegate {}));
			});
			Service.Get<SignalManager> ().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (string.Empty, LocalizationText.NOT_ENOUGH_GOLD, null, eventDelegate, LocalizationText.NO, LocalizationText.YES));
		}
		else {
			Service.Get<SignalManager> ().showFormationEnhanceConfirmPopupSignal.Dispatch ();
		}
	}
}
