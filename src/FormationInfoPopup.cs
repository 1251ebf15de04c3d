/*
 * Full-screen formation popup for the team chosen in showTeamFormationParameter. It shows the
 * team's hero cards, the formation's per-cell buffs, the team power with formation bonuses, the
 * description, the formation list and the enhance controls. Awake gathers the child views once and
 * registers with UserTeam for team, formation-change and enhance updates. It also builds the gold
 * and gem resource panel, whose back action hides the popup, and loads the background texture.
 * Show refreshes everything, while later UserTeam notifications refresh everything except the hero
 * cards, and only while the popup is active.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;
using rot.main.telvodexager;
using rot.main.view;

public class FormationInfoPopup : BasePopup, Observer<UserTeam>
{
	public UILabel lb_power;

	public UILabel lb_desc;

	public UISprite cell;

	public UITexture bg;

	public CheckFormationEnhanceBtn checkFormationEnhanceBtn;

	public FormationEnhanceCostView formationEnhanceCostView;

	private FormationCellBuffView[] cellBuffViews;

	/// <summary>
	/// A single team model that is reused: UpdatePower reloads it with the current heroes, slots,
	/// skill orders, formation and enhance level before each power calculation.
	/// </summary>
	private TeamWithFormationBuffTelvoDexager teamWithFormationBuffTelvoDexager = new TeamWithFormationBuffTelvoDexager();

	private FormationCardWithOutName[] cards;

	private FormationTableView tableView;

	protected override void Awake ()
	{
		base.Awake ();
		cellBuffViews = cell.gameObject.GetComponentsInChildren<FormationCellBuffView> (true);
		tableView = GetComponentInChildren<FormationTableView> ();
		// The card array index doubles as the slot index in UpdateHero, so the order of the cards
		// under this object decides which slot each card shows.
		cards = GetComponentsInChildren<FormationCardWithOutName> (true);
		EventDelegate onClickBack = new EventDelegate (delegate {
			NGUITools.SetActive (gameObject, false);
		});
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.TEAM_DATA.GetHashCode ());
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.CHANGE_TEAM_FORMATION.GetHashCode ());
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.ENHANCE_TEAM_FORMATION.GetHashCode ());
		Service.Get<SignalManager> ().instantiateUserResourcesPanelSignal.Dispatch (new InstantiateUserResourcesPanelParameter (gameObject, new UpdateType[2] {
			UpdateType.GOLD,
			UpdateType.GEM
		}, Utils.ShowText (LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.FORMATION), onClickBack, UserResourcesLeftCornerType.None));
		RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture) {
			bg.mainTexture = texture;
		};
		Service.Get<RotTextureTools> ().GetTexture (RotTextureTools.BG_BATTLEMENU, onGetTextureSuccess);
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		// Drops the UserTeam registrations made in Awake, so no update reaches a destroyed popup.
		Service.Get<UserTeam> ().RemoveObserver (this);
	}

    protected override void onEnable()
    {
        base.onEnable();
        Service.Get<TutorialManager>().Dispatch(TutorialKey.FORMATION_INFO_POPUP);
    }

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show ()
	{
		NGUITools.SetActive (gameObject, true);
		UpdateHero ();
		// UpdateHero runs only here, so hero cards are rebuilt when the popup opens but not on
		// observer notifications.
		UpdateData ();
		checkFormationEnhanceBtn.UpdateData ();
		formationEnhanceCostView.UpdateData ();
	}

	public void UpdateData ()
	{
		UpdatePower ();
		UpdateCell ();
		UpdateDesc ();
		tableView.InitFormationBtn ();
	}

	private void UpdateDesc ()
	{
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		// The first line is the localized word for description; the second line wraps the
		// formation's text in NGUI colour markup.
		string text = "{0}\n[FEDD01]{1}[-]";
		lb_desc.text = string.Format (text, Utils.FirstLetterToUpper (LocalizationText.DESCRIPTION.ToLower()), Utils.GetFormationDescription (teamData.formationID));
	}

	private void UpdatePower ()
	{
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		TeamData teamData = Service.Get<UserTeam> ().GetTeamData (showTeamFormationParameter.teamID);
		List<HeroData> heroes = teamData.GetHeroData ();
		List<int> listSlotHaveHero = teamData.GetListSlotHaveHero ();
		teamWithFormationBuffTelvoDexager.ChangeTeam (heroes, listSlotHaveHero, teamData.GetSkillOrders (), teamData.formationID, FormationTools.GetCurrentUserFormationEnhanceLv (teamData.formationID));
		lb_power.text = Utils.FirstLetterToUpper (LocalizationText.POWER.ToLower()) + ": " + Utils.GetTeamPower (teamWithFormationBuffTelvoDexager);
	}

	private void UpdateCell ()
	{
		FormationTools.UpdateBuff (370.625f, 329.375f, cellBuffViews);
	}

	private void UpdateHero ()
	{
		ShowTeamFormationParameter showTeamFormationParameter = Service.Get<GameStaticData> ().showTeamFormationParameter;
		UserTeam userTeam = Service.Get<UserTeam> ();
		TeamData teamData = userTeam.GetTeamData (showTeamFormationParameter.teamID);
		UserCollectData userCollectData = Service.Get<UserCollectData> ();
		for (int i = 0; i < cards.Length; i++) {
			int heroCollectIdInSlot = userTeam.GetHeroCollectIdInSlot (showTeamFormationParameter.teamID, i);
			bool enable = Service.Get<UserData> ().IsLock (i);
			// The lock check comes first, so a locked slot shows as locked whatever hero ID it
			// holds. A value of -1 marks a slot with no hero.
			if (enable) {
				cards [i].Lock ();
			}
			else if (heroCollectIdInSlot == -1) {
				cards [i].ShowEmpty ();
			}
			else {
				cards [i].Show (userCollectData.GetHeroCollectData (heroCollectIdInSlot), teamData.GetSkillOrderWithSlot (i));
			}
		}
	}

	public void UpdateObserver (UserTeam subcriber, int type)
	{
		// A hidden popup ignores notifications, and Show refreshes everything when it opens again.
		if (NGUITools.GetActive (gameObject)) {
			Action onSuccess = delegate {
				UpdateData ();
				checkFormationEnhanceBtn.UpdateData ();
				formationEnhanceCostView.UpdateData ();
			};
			// TEAM_DATA refreshes go through NotifyObserverQueue keyed by that type, while
			// formation-change and enhance updates refresh immediately.
			if (type == UpdateType.TEAM_DATA.GetHashCode ()) {
				Service.Get<NotifyObserverQueue> ().AddQueue (type, onSuccess);
			}
			else {
				onSuccess ();
			}
		}
	}
}
