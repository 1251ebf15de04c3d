/*
 * Briefing screen for the current dungeon. Awake builds its resources bar, team view, auto-repeat
 * button and friend table, and Show fills in the dungeon title, key cost, raid button and raid
 * tickets. Starting a run chains three steps through EventDelegates: an inventory slot check, then
 * a dungeon entry count check, then the scenario start. Raiding chains the entry count check with
 * a ticket check. Raid ticket changes refresh the ticket label through the observer.
 */
using UnityEngine;
using rot.main.telvodexager;
using rot.main.autoRepeat;
using rot.main.view;
using drataTo.Utils.Core;

public class DungeonBriefingPopup : BasePopup, Observer<UserData>
{
	public UITexture bg;
	public GameObject btn_raid;
	public GameObject btn_start;
	public UILabel lb_key;
	public GameObject wg_friend;
	public	GameObject autoRepeatContainer;


	public UILabel lb_raidticket;

	public UITable table;

	public GameObject team_container;

	TeamView teamView;
	UserResourcesView userResourcesView;
	SimpleWrapContent wrapContent;
	AutoRepeatButtonView btn_auto;

	internal strange.extensions.signal.impl.Signal getSwitchMateSignal = new strange.extensions.signal.impl.Signal();

	public void UpdateObserver (UserData subcriber, int type)
	{
		// Reads the count from the service rather than from the subscriber argument.
		lb_raidticket.text = Service.Get<UserData>().numOfRaidTickets.ToString();
	}

	protected override void Awake()
	{
		base.Awake();

		Service.Get<UserData>().AddObserver(this, UpdateType.RAID_TICKET.GetHashCode());

		EventDelegate back = new EventDelegate(() =>
			{
				Back();
			});
		DungeonData dungeonData = Service.Get<DungeonData>();
		// The bar tracks dungeon keys, gold and gems, and its back button routes to Back.
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(
			new InstantiateUserResourcesPanelParameter(
				gameObject, 
				new UpdateType[]{UpdateType.DUNGEON_KEY, UpdateType.GOLD, UpdateType.GEM}, 
				GetTittle(dungeonData), back)
		);

        Service.Get<SignalManager>().instantiateTeamViewSignal.Dispatch(
            new InstantiateTeamViewParameter(team_container, Service.Get<UserData>().dungeonTeamID,
                TeamViewType.SCENARIO, false));
        
        btn_auto = Utils.InstantiateAutoRepeatButtonView(autoRepeatContainer );

		// These lookups run after the instantiate calls above, which are expected to have added
		// the views under this popup.
		teamView =GetComponentInChildren<TeamView>();
		userResourcesView = GetComponentInChildren<UserResourcesView>();
		wrapContent = GetComponentInChildren<SimpleWrapContent>();
		InitSwitchMate();

		RotTextureTools.OnGetTextureSuccess bg_addtexture = (Texture texture) =>
		 	{
			 	bg.mainTexture = texture;
		 	};

		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_BATTLEMENU, bg_addtexture);

		UIEventListener.Get(btn_start).onClick += GoToNode;
		UIEventListener.Get(btn_raid).onClick += Raid;
	}

	void Back()
	{
        // Stops auto repeat first, so leaving the briefing ends any running loop.
        Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
		// On the world map the popup just closes; from any other scene the world map is loaded
		// instead.
		if (Service.Get<GameStaticData>().currentScene == SceneType.WORLDMAP)
		{
			BackPopup();
		}
		else
		{
			Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		Service.Get<UserData>().RemoveObserver(this);
	}
    
    protected override void onEnable()
    {
        base.onEnable();
        // The tutorial check is skipped while auto repeat is running.
        if( !Service.Get<AutoRepeatManager>().IsAutoRepeat)
        Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.WORLDMAP, TutorialKey.DUNGEON_BRIEFING);
    }

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	protected override void OnAndroidBack()
	{
		Back();
	}

	void InitSwitchMate()
	{
		GameObject resource = Resources.Load<GameObject>("GUIPrefabs/SwitchMateTable");
		NGUITools.AddChild(wg_friend, resource);
	}

	/// <summary>
	/// Relies on Awake having created btn_auto and found teamView and userResourcesView.
	/// </summary>
	public void Show()
	{
		NGUITools.SetActive(this.gameObject, true);
        btn_auto.UpdateData(new ScenarioAutoPlayData( Service.Get<DungeonData>().CurrentDungeon.id));
		teamView.OnChangeTab(Service.Get<UserData>().dungeonTeamID);

		CheckEnableRaid();
		KeyRequire();

		DungeonData dungeonData = Service.Get<DungeonData>();
		userResourcesView.UpdateTittle(GetTittle(dungeonData));
		lb_raidticket.text = Service.Get<UserData>().numOfRaidTickets.ToString();
	}

	void KeyRequire()
	{
		DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
		ConstantConfig configConstant = Service.Get<ConfigManager>().GetConstantConfig();

		// NORMAL dungeons use dungeonKeyRequired; every other mode uses eliteModeKeyRequired.
		int key = dungeonInfo.mode == DungeonMode.NORMAL ? configConstant.dungeonKeyRequired : configConstant.eliteModeKeyRequired;

		lb_key.text = key.ToString();
	}

	string GetTittle(DungeonData dungeonData)
	{
		return Utils.GetMapName(dungeonData.CurrentDungeon.mapID) + " " + Utils.GetStageName(dungeonData.CurrentDungeon.id);
	}

	void GoToNode(GameObject obj)
	{
		EventDelegate del = new EventDelegate(() =>
			{
				CheckGoToNode();
			});

        // Checks for one free inventory slot. On success, the entry count for the current dungeon
        // is validated, and on that success CheckGoToNode starts the scenario. The empty delegate
        // is the failure branch and does nothing.
        Service.Get<SignalManager>().validateInventorySlotSignal.Dispatch(
			new ValidateInventorySlotParameter(1, 
				new EventDelegate(() =>
					{
					Service.Get<SignalManager>().validateDungeonEnterCountSignal.Dispatch(
						Service.Get<DungeonData>().CurrentDungeon.id, 
						del
					);
					}), 
				new EventDelegate())
		);
	}

	void CheckGoToNode ()
	{
        Service.Get<SignalManager>().checkAndStartScenarioSignal.Dispatch();
	}

	void CheckEnableRaid()
	{
		DungeonInfo dungeonInfo =Service.Get<DungeonData>().CurrentDungeon;
		bool isRaidable = false;
		bool hasCompleted = Service.Get<WorldMapData>().IsScenarioUnlocked(dungeonInfo.id);

		if (hasCompleted) 
		{
			int rank = Service.Get<WorldMapData>().
				Rating(dungeonInfo.id, 
					Service.Get<ConfigManager>().GetDungeonConfig());
			// Raid is offered only for an unlocked scenario whose rating is exactly 3.
			isRaidable = rank == 3;
		}

		NGUITools.SetActive(btn_raid.gameObject, isRaidable);
	}

	private void Raid(GameObject o)
	{
        Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        Service.Get<SignalManager>().validateDungeonEnterCountSignal.Dispatch(
			Service.Get<DungeonData>().CurrentDungeon.id, 
			new EventDelegate(() => 
			{
				// The ticket count is read inside the callback, so it is the value after the entry
				// count check passes.
				int raidTicket = Service.Get<UserData>().numOfRaidTickets;
				if (raidTicket > 0) 
				{
					Service.Get<SignalManager>().showRaidPreparationPopupSignal.Dispatch();
				} 
				else 
				{
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
						new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_RAID, 
						LocalizationText.OK));
				}
			})
		);
	}
}
