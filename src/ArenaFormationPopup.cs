/*
 * Team-formation popup shown before an arena fight. Awake wires the cancel and start buttons and
 * builds the formation and PvP resources views. It then subscribes to second-arena key changes on
 * UserData and to team changes on UserTeam. Show takes its labels and team id from the shared
 * ShowTeamFormationParameter, and the start sprite reflects whether at least one key is held.
 * Fight runs a handed-over confirm action if there is one. Otherwise it starts a second-arena
 * battle directly or passes it through the key check.
 */
using rot.main.telvodexager;
using rot.main.view;
using drataTo.Utils.Core;
using UnityEngine;

public class ArenaFormationPopup: BasePopup, Observer<UserData>, Observer<UserTeam>
{
	public GameObject btn_start;
	public GameObject btn_cancel;
	public UILabel lb_back;
	public UILabel lb_confirm;
	public UITexture bg;
	public UIWidget resourcesContainer;

	private TeamFormationView teamFormationView;
	private UserResourcesView userResourcesView;
	private SecondArenaPopup secondArenaPopup;
    private PvPResourcesView pvPResources;

    private void Awake() {
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += BackPopup;
		UIEventListener.Get(btn_start).onClick += Fight;

		// Init runs before the observers are added, so pvPResources exists by the time a team
		// update reaches UpdateResources.
		Init ();

		RotTextureTools.OnGetTextureSuccess successDelegate = delegate(Texture texture) {
			bg.mainTexture = texture;
		};
		
		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, successDelegate);

		// Registrations are keyed by the update type's hash, and OnDestroy removes this observer
		// from both sources.
		Service.Get<UserData> ().AddObserver (this, UpdateType.SECOND_ARENA_KEY.GetHashCode());
		Service.Get<UserTeam>().AddObserver(this, UpdateType.TEAM_DATA.GetHashCode());
		Service.Get<UserTeam> ().AddObserver(this, UpdateType.ENHANCE_TEAM_FORMATION.GetHashCode());
		Service.Get<UserTeam> ().AddObserver (this, UpdateType.CHANGE_TEAM_FORMATION.GetHashCode ());
	}

	protected override void OnDestroy() {
		base.OnDestroy ();

		Service.Get<UserData> ().RemoveObserver (this);
		Service.Get<UserTeam>().RemoveObserver(this);
	}

	private void Init()
	{
		UIPanel panel = GetComponent<UIPanel>();

		// The lookups below expect this dispatch to have placed a TeamFormationView under this
		// object; if it has not, GetComponentInChildren returns null.
		Service.Get<SignalManager>().instantiateTeamFormationSignal.Dispatch(panel, rot.main.sort.SortingSource.ARENA_FORMATION_POPUP);
		
		teamFormationView = GetComponentInChildren<TeamFormationView>();
        userResourcesView = GetComponentInChildren<UserResourcesView>();
        pvPResources = Utils.InstantiatePvPResourcesView(resourcesContainer);

    }

	protected override void onEnable() {
		base.onEnable();

		Service.Get<TutorialManager>().Dispatch(TutorialKey.ARENA_FORMATION_UI);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}
	
	public void Show()
	{
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData> ().showTeamFormationParameter;

		NGUITools.SetActive(gameObject, true);
		int secondArenaKey = Service.Get<UserData>().GetSecondArenaKey();

		teamFormationView.Show ();
		UpdateResources();

		// A label keeps its prefab text when the matching title is null or empty.
		if (!string.IsNullOrEmpty(parameter.back.tittle)) {
			lb_back.text = parameter.back.tittle;
		}
		
		if (!string.IsNullOrEmpty(parameter.confirm.tittle)) {
			lb_confirm.text = parameter.confirm.tittle;
		}
		
		CheckBtn();
	}

	private void UpdateResources() {		
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData> ().showTeamFormationParameter;

		// Builds the parameter's team with formation buffs and hands it, together with the current
		// key count, to the PvP resources view.
		TeamWithFormationBuffTelvoDexager teamWithFormationBuff = Service.Get<UserTeam> ().GenerateTeamWithFormationBuff(parameter.teamID);

		int secondArenaKey = Service.Get<UserData> ().GetSecondArenaKey ();

        pvPResources.ShowPvp(teamWithFormationBuff, secondArenaKey);
	}

	private void CheckBtn()
	{
		// Only the sprite changes and the button stays clickable; Fight handles the no-key case
		// itself.
		btn_start.GetComponent<UISprite>().spriteName = IsEnoughKey() ? "btn_3_active" : "btn_3_disable";
	}

	private bool IsEnoughKey()
	{
		int secondArenaKey = Service.Get<UserData>().GetSecondArenaKey();
		return secondArenaKey > 0;
	}

	public void SetSecondArenaPopup(SecondArenaPopup secondArenaPopup)
	{
		this.secondArenaPopup = secondArenaPopup;
	}

	public void ShowCanOrCantFight(bool isCan)
	{
		NGUITools.SetActive(btn_start.transform.parent.gameObject, isCan);
	}

	/// <summary>
	/// Closes the popup only when the parameter carries a back action, and does not run that action
	/// here.
	/// </summary>
	public void Confirm(GameObject o)
	{
		ShowTeamFormationParameter parameter = Service.Get<GameStaticData>().showTeamFormationParameter;
		
		if (parameter.back.onClickDelegate != null) {
			BackPopup(null);
		}
	}

	private void Fight(GameObject o)
	{
		// A fight the opener hands over (a first-arena opponent's) runs as given.
		ButtonDelegate confirm = Service.Get<GameStaticData>().showTeamFormationParameter.confirm;
		if (confirm.onClickDelegate != null) {
			confirm.onClickDelegate.Execute();
			return;
		}

		EventDelegate eventDelegate = new EventDelegate(() => {
			
			Service.Get<SignalManager>().sendStartSecondArenaBattleSignal.Dispatch();
		});
	
		// With a key the battle starts at once. Without one, the start action is handed to the
		// key-validation signal instead.
		if (IsEnoughKey()) {
			eventDelegate.Execute();
		}else {
			Service.Get<SignalManager>().validateEnterArenaKeySignal.Dispatch(eventDelegate);
		}
	}
	
    public void UpdateObserver(UserData subcriber, int type)
	{
		// The `this` check is false once the Unity object is destroyed. Updates arriving while
		// hidden are dropped, and visible ones queue CheckBtn by update type.
		if (this && NGUITools.GetActive(gameObject))
		{
			Service.Get<NotifyObserverQueue>().AddQueue(type, delegate {
				CheckBtn();
			});
		}
	}
	
	/// <summary>
	/// Every subscribed team update type refreshes the PvP resources, even while the popup is
	/// hidden.
	/// </summary>
	public void UpdateObserver(UserTeam subcriber, int type)
	{
		UpdateResources();
	}
}
