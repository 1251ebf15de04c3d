/*
 * Displays the player's current main quest from UserData. Show picks the current quest id, fills
 * title, description, reward icon and progress, and enables collecting only when progress reaches
 * the required count. It then draws the quest-series bar over chest markers created once in Awake.
 * Pressing the collect button breaks the popup queue held in the ShowPopupNotifyParameter, then
 * either shows a tooltip or runs Collect, which builds the gift list, dispatches the reward popup,
 * sends the claim signals and advances currentQuest locally. Show must run before the button
 * handlers, since they read the parameter, stats and curGrandQuestId it sets.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;
using rot.net;
using rot.main.telvodexager;
using strange.extensions.signal.impl;
using Assets.Scripts.net.model.userdata;
using rot.main.view;
using System.Collections.Generic;

public class MainQuestExtension : BasePopup {

    public UILabel questTitle;
    public UILabel questDescription;
	public UILabel questDescription2;
	public UILabel rewardAmount;
	public UISprite rewardIcon;
	public UISprite rewardBackground;
    public UISlider progress;
    public UILabel progressText;
	public ButtonView shortcutCollectButton;
    public ButtonView closeArea;
	public UISprite smallQuestStatus;

	public ButtonView showGrandRewardBtn;
	public GrandRewardTableInfo grandQuestExtension;

	public GameObject[] sparks;

	public SerialMainquestChestInfo serialMainquestChestInfo;

	public GameObject btn_close;

	public UILabel progressLabel;
	public UIProgressBar progressBar;

	public UIWidget chestContainer;
	/// <summary>
	/// One view per quest-series reward, built by InitChest only while this is still null.
	/// </summary>
	private MainQuestChestView[] chestViews;

	private string curShortcut;
	private MainQuestData mainQuestData;
	private MainQuestStats stats;
	private MainQuestConfig mainQuestConfig;
	private bool isCollectReward;
	/// <summary>
	/// Set by SerialQuestProgress; Collect sends it with the serial reward claim.
	/// </summary>
	private int curGrandQuestId;
	private QuestSeriesRewardStats curGrandQuest;
	/// <summary>
	/// Filled through ref by GrandRewardTableInfo.GetCurrentGrandQuest.
	/// </summary>
	private int preGrandQuestRequire;

	private int curQuestArrayIndex;

	private int numOfReward;

	[HideInInspector]
	public DialogInfos dialogInfos;

	private Vector3[] sparkpos = new Vector3[]{
		new Vector3(54.5f,18.5f,0),
		new Vector3(-44.3f,-20.5f,0),
		new Vector3(-44.3f,-20.5f,0)
	};

	private ShowPopupNotifyParameter parameter;

	/// <summary>
	/// Unity Code.
	/// 
	/// </summary>
	protected override void Awake() {
        base.Awake();
        shortcutCollectButton.clickSignal.AddListener(ExecuteShortcutCollectSignal);
		showGrandRewardBtn.clickSignal.AddListener(ShowGrandReward);
		// InitChest reads the main quest config here, so the config must already be loaded when
		// this popup wakes.
		InitChest();
		UIEventListener.Get (btn_close).onClick += Hide;
		NGUITools.SetActive(grandQuestExtension.gameObject, false);
	}

    protected override void OnDestroy() {
        base.OnDestroy();
        shortcutCollectButton.clickSignal.RemoveListener(ExecuteShortcutCollectSignal);
		showGrandRewardBtn.clickSignal.RemoveListener(ShowGrandReward);
    }

    protected override void onEnable()
    {
        base.onEnable();
        // Fires on every activation, not only the first.
        Service.Get<TutorialManager>().Dispatch(TutorialKey.MAIN_QUEST_POPUP);
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack() {
        return global::MethodClickAndroidBack.Close;
    }

    public void AnalyseMainQuestForTesting() {
        string message = string.Empty;
        MainQuestData data = Service.Get<UserData>().mainQuestData;
        // Logs the stored current quest beside what FirstAttemptGetCurrentQuest would pick, then
        // one line per status.
        message = "00000000 AnalyseMainQuestForTesting\nUserData.mainQuestData.curQuest: " + data.currentQuest + "\nfirst attempt get curQuest: " + FirstAttemptGetCurrentQuest(data) + "\n";
        for (int i = 0; i < data.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus qStt = data.questsStatuses[i];
            message = message + (i + 1) + "-th quest, id " + qStt.id + " progress:" + qStt.progress + ", complete:" + qStt.completed + ", claimed:" + qStt.claimed + "\n";
        }

        DLog.Log(message);
    }
    /// <summary>
    /// Public methods.
    /// 
    /// </summary>
	public void Show (ShowPopupNotifyParameter parameter)
    {
		this.parameter = parameter;
        mainQuestData = Service.Get<UserData>().mainQuestData;
        NGUITools.SetActive(gameObject, true);
		NGUITools.SetActive(serialMainquestChestInfo.gameObject, false);
        int firstQuestId = FirstAttemptGetCurrentQuest(mainQuestData);
        // Only a negative (unset) current quest is replaced by the lowest unclaimed, uncompleted
        // id; a stored id is kept as is.
        if (mainQuestData.currentQuest < 0) {
            mainQuestData.currentQuest = firstQuestId;
        }
        // With no candidate left and as many completed quests as statuses, currentQuest is forced
        // to -1.
        if (firstQuestId < 0 && IsAllMainQuestFinished(mainQuestData)) {
            mainQuestData.currentQuest = -1;
        }
        // Covers both that -1 and a -1 copied from firstQuestId: labels are cleared, the popup
        // hides and an error popup reports no quests left; the reward icon and series views are
        // not touched.
        if (mainQuestData.currentQuest < 0) {
            questTitle.text = Localization.Get("OUT_OF_MAINQUEST_TITLE");
            questDescription.text = string.Empty;
			questDescription2.text = string.Empty;
            curShortcut = "NONE";
            progress.value = 0;
            progressText.text = "0/0";
			rewardAmount.text = "0";

			Hide();
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(
				new ErrorPopupParameter(Localization.Get("OUT_OF_MAINQUEST_TEXT"), Localization.Get("OUT_OF_MAINQUEST_CONFIRM"), null, ErrorPopupPriority.DEFAULT));			
            return;
        }

		mainQuestConfig = Service.Get<ConfigManager>().GetMainQuestConfig();
		
        stats = mainQuestConfig.GetMainQuest(mainQuestData.currentQuest);
        questTitle.text = Localization.Get(stats.localizationName);
		questDescription.text = Localization.Get(stats.localizationDescription);
		questDescription2.text = questDescription.text;

		string rewardType = stats.rewardType;

		// Matches literal type names; any other type leaves the previous icon sprite, and the
		// background changes only for hero and equipment rewards.
		switch (rewardType) {
		case "Gold":
			rot.utils.Tools.SetIcon(new GiftInfo(GiftType.GOLD, stats.rewardConfigId, string.Empty), ref rewardIcon);
			break;
		case "Gem":
			rot.utils.Tools.SetIcon(new GiftInfo(GiftType.GEM, stats.rewardConfigId, string.Empty), ref rewardIcon);
			break;
		case "Hero":
			rot.utils.Tools.SetIcon(new GiftInfo(GiftType.HERO, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
			// The value kept in heroID is the advance stats grade, which picks the quality
			// background.
			int heroID = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(stats.rewardConfigId).grade;
			rewardBackground.spriteName = Utils.GetHeroQualityBg(heroID);
			break;
		case "Equipment":
			rot.utils.Tools.SetIcon(new GiftInfo(GiftType.ITEM, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
			// A temporary EquipmentData serves only to get the config id for the quality
			// background.
			EquipmentData data = new EquipmentData(stats.rewardConfigId, 0, 0);
			rewardBackground.spriteName = Utils.GetEquipmentQualityBg(data.GetConfigId());
			break;
		case "RandomCoupon":
			rot.utils.Tools.SetIcon(new GiftInfo(GiftType.RANDOM_COUPON, 1, stats.rewardConfigId.ToString()), ref rewardIcon);
			break;
		default:
			break;
		}	
			
		// Scales the icon so its longer side is 60.
		rot.utils.Tools.ScaleSpriteMaxSideTo(60, ref rewardIcon);
		rewardAmount.text = stats.rewardAmount.ToString();	

		int progressNum = GetProgress(mainQuestData, stats);
		// With 3 of 5 done this gives 0.6 and "3/5"; a completed status reports exactly
		// requiredTimes through GetProgress.
		progress.value = (1.0f * progressNum) / stats.requiredTimes;
        progressText.text = progressNum + "/" + stats.requiredTimes;

		GameLog.Log("9999999999 complete times:" + progressNum + " required " + stats.requiredTimes, false);
		GameLog.Log("__________ mainquest comleted: " + mainQuestData.completedQuests.Length, false);

		// Collecting is enabled only on exact equality with the required count.
		if (progressNum == stats.requiredTimes) {
			isCollectReward = true;

			shortcutCollectButton.GetComponent<UISprite>().spriteName = "btn_3_active";

			for(int i = 0; i < sparks.Length; i++) {
				NGUITools.SetActive(sparks[i], true);	
			}
		}
		else {
			shortcutCollectButton.GetComponent<UISprite>().spriteName = "btn_3_disable";
			isCollectReward = false;

			for(int i = 0; i < sparks.Length; i++) {
				NGUITools.SetActive(sparks[i], false);	
			}
		}

        curShortcut = stats.shortcut;
        // Icon names come from GetQuestTypeIconName, which knows only upper-case shortcut names.
        smallQuestStatus.spriteName = GetQuestTypeIconName(stats.shortcut);
		rot.utils.Tools.ScaleSpriteMaxSideTo(60, ref smallQuestStatus);

		SerialQuestProgress();
    }

	private void SerialQuestProgress() {
		mainQuestConfig = Service.Get<ConfigManager>().GetMainQuestConfig();
		NGUITools.SetActive(serialMainquestChestInfo.gameObject, false);
		// The returned id may have no series entry, in which case curGrandQuest is null.
		curGrandQuestId = GrandRewardTableInfo.GetCurrentGrandQuest(mainQuestData, mainQuestConfig, ref preGrandQuestRequire);
		curGrandQuest = mainQuestConfig.GetQuestSeries(curGrandQuestId);
		int preNumOfQuestDone = mainQuestData.completedQuests.Length - preGrandQuestRequire;
		int nextNumOfQuestDone = curGrandQuest == null ? 0 : curGrandQuest.completedQuestsCount - preGrandQuestRequire;
		List<QuestSeriesRewardStats> listReward = GetListSerialReward();
		// The last reward's threshold counts as a full bar, so the list needs at least one entry;
		// 12 completed against a last threshold of 40 gives 0.3.
		int size = listReward[listReward.Count - 1].completedQuestsCount;
		progressLabel.text = LocalizationText.SERIAL_MAINQUEST_COMPLETEDQUEST + " " + mainQuestData.completedQuests.Length;
		progressBar.value = (mainQuestData.completedQuests.Length * 1f) / (size * 1f);
	}

	private void InitChest() {
		if(chestViews == null) {
			GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/MainQuestChestView");
			List<QuestSeriesRewardStats> listReward = GetListSerialReward();
			chestViews = new MainQuestChestView[listReward.Count];
			int width = progressBar.foregroundWidget.width;
			for(int i = 0; i < listReward.Count; i++) {
				GameObject o = NGUITools.AddChild(chestContainer.gameObject, prefab);
				chestViews[i] = o.GetComponent<MainQuestChestView>();
				// Chest i sits at fraction (i+1)/count, so four rewards land at 0.25, 0.5, 0.75
				// and 1.0 and the last marks the end of the bar.
				chestViews[i].Show(((i+1) * 1.0f)/listReward.Count, chestContainer, listReward[i]);
			}
		}
	}

	private List<QuestSeriesRewardStats> GetListSerialReward() {
		return Service.Get<ConfigManager>().GetMainQuestConfig().GetQuestSeriesRewardStatsList();
	}

	public void HideMainQuestExtension() {
		NGUITools.SetActive(grandQuestExtension.gameObject, false);
		Hide();
		// Resumes the queue that ExecuteShortcutCollectSignal breaks; parameter comes from Show.
		parameter.onContinueQueue.Execute();
	}

    /// <summary>
    /// Finds the status whose id equals currentQuest. A completed one reports requiredTimes
    /// whatever its stored progress, and a missing one reports 0.
    /// </summary>
    public static int GetProgress(MainQuestData mainQuestData, MainQuestStats stats) {
        for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus qStt = mainQuestData.questsStatuses[i];
            if (qStt.id == mainQuestData.currentQuest) {
                if (qStt.completed) {
                    return stats.requiredTimes;
                }
                return qStt.progress;
            }
        }
        return 0;
    }

    public void ExecuteShortcutCollectSignal() {
		// The queue is broken before the check, so even a tooltip-only press stops it.
		parameter.onBreakQueue.Execute();
		if(!isCollectReward) {
			ToolTipNotCompletedQuest(shortcutCollectButton.gameObject);	
		}
		else {
			Collect();
		}
    }

	private void Collect() {
		// Each constant is checked on its own; a type matching none leaves the list empty.
		List<GiftInfo> listReward = new List<GiftInfo>();
		
		if(stats.rewardType == MainQuestStats.GoldReward) {
			listReward.Add(new GiftInfo(GiftType.GOLD, stats.rewardAmount, string.Empty));
		}
		if(stats.rewardType == MainQuestStats.DiamondReward) {
			listReward.Add(new GiftInfo(GiftType.GEM, stats.rewardAmount, string.Empty));
		}
        if (stats.rewardType == MainQuestStats.HeroReward) {
			listReward.Add(new GiftInfo(GiftType.HERO, stats.rewardAmount, stats.rewardConfigId.ToString()));
			
        }
        if (stats.rewardType == MainQuestStats.EquipmentReward) {
			listReward.Add(new GiftInfo(GiftType.ITEM, stats.rewardAmount, stats.rewardConfigId.ToString()));
        }
		if(stats.rewardType == MainQuestStats.CouponReward) {
			listReward.Add(new GiftInfo(GiftType.RANDOM_COUPON, stats.rewardAmount, stats.rewardConfigId.ToString()));
		}
		
		if(stats.rewardType == MainQuestStats.RewardSelector) {
			listReward.Add(new GiftInfo(GiftType.REWARD_SELECTOR, stats.rewardAmount, stats.rewardConfigId.ToString()));
		}

		SignalManager signalManager = Service.Get<SignalManager>();
		// Picked from the local statuses before any claim is sent; -1 when no untouched quest
		// remains.
		int tempMainQuestId = GetNextMainQuestId();
		if(tempMainQuestId < 0) {
			// With no next quest only the gift popup appears, with no follow-up.
			signalManager.showReceiveGiftPopupSignal.Dispatch(listReward);
		}
		else {	
			int[] dialogIds = mainQuestConfig.GetMainQuest(tempMainQuestId).conversationIds;
			// A first conversation id above zero means the next quest opens with dialogs, after
			// which the quest notice popup is reopened with the same parameter; the array must
			// hold at least one id.
			if (dialogIds [0] > 0) {
                dialogInfos = GetDialogInfos(dialogIds, mainQuestConfig);
				dialogInfos.eventWhenDone = new EventDelegate(delegate() { 
					Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(parameter); });
				signalManager.showReceiveGiftPopupWithDialogSignal.Dispatch(listReward, 
				                        (Signal<DialogInfos>) signalManager.showDialogPopupSignal , dialogInfos);
			} else {
				// Without dialogs the notice popup is reopened straight after the gift popup.
				EventDelegate temp = new EventDelegate(delegate() { 
					Service.Get<SignalManager>().showMainQuestNotiPopupSignal.Dispatch(parameter); });
				signalManager.showReceiveGiftPopupWithFollowedSignal.Dispatch(listReward, temp, UISfx.EVENT_CLAIM_REWARD);
			}
		}

		// Both claims go out on every path; the serial claim uses the id from the last
		// SerialQuestProgress.
		signalManager.sendClaimQuestSerialRewardSignal.Dispatch(curGrandQuestId);
		signalManager.sendClaimQuestRewardSignal.Dispatch(mainQuestData.currentQuest);

		// Advances without waiting for a server reply; a -1 here is treated as unset by the next
		// Show.
		mainQuestData.currentQuest = tempMainQuestId;

		Hide();
	}

	private void ToolTipNotCompletedQuest(GameObject o) {
		string dialog = Localization.Get("NEED_COMPLETE_QUEST");
		// The tooltip appears 30 units above the pressed button.
		ShowTooltipAtPositionParameter param = new ShowTooltipAtPositionParameter(dialog, new Vector3(0, 30, 0), o, 3);
		Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(param);
	}

	private int GetShortCutId() {
		// The shortcut is split on underscores. "scenario" or "tower" alone give fixed ids,
		// "scenario_x_2_3" passes x, 2 and 3 to TakenPlaceUtils and "tower_5_2" passes 5 and 2.
		// Other part counts fall through to -1, and int.Parse throws on non-numeric parts.
		string shortCutString = stats.shortCut;
		int cutId = -1;
		if(!string.IsNullOrEmpty(shortCutString)) {
			string[] shortCut = shortCutString.Split(System.Convert.ToChar("_"));
			string header = shortCut[0];
			switch(header) {
				case "scenario":
					if(shortCut.Length == 1) {
						return 1; //normal scenario
					}
					else if(shortCut.Length == 4) {
						return TakenPlaceUtils.GetScenarioId(shortCut[1], int.Parse(shortCut[2]), int.Parse(shortCut[3]));
					}
					break;
				case "elite":
					if(shortCut.Length == 1) {
						return 626;
					}
					else if(shortCut.Length == 4) {
						return TakenPlaceUtils.GetEliteModeId(shortCut[1], int.Parse(shortCut[2]), int.Parse(shortCut[3]));
					}
					break;
				case "tower":
					if(shortCut.Length == 1) {
						return 218;
					}
					else if(shortCut.Length == 3) {
						return TakenPlaceUtils.GetTowerId(int.Parse(shortCut[1]), int.Parse(shortCut[2]));
					}
					break;
				case "crusade":
					return GoToTakenPlaceManager.CRUSADE;
				case "arena":
					break;
				case "mining":
					return GoToTakenPlaceManager.OFFLINE_MODE;
				case "plunder":
					return GoToTakenPlaceManager.OFFLINE_MODE;
				case "enhance":
					// "enhance_equipment" opens the equipment screen; other enhance targets return
					// the same id as "combine".
					if(shortCut.Length > 1 && shortCut[1] == "equipment") {
						return GoToTakenPlaceManager.EQUIPMENT;
					}
					else {
						return 320;
					}
				case "combine":
					return 320;
				case "equipitem":
					return GoToTakenPlaceManager.EQUIPMENT;
				default:
					break;
			}
		}
		return cutId;
	}

    /// <summary>
    /// Maps the upper-case curShortcut names; unmatched names, including "NONE", give -1.
    /// </summary>
    private int OldGetShortCut() {
        int shortcut = -1;
        switch (curShortcut) {
            case "SCENARIO": shortcut = 1; break;
            case "SHOP": shortcut = 321; break;
            case "HERO": shortcut = 320; break;
            case "ITEM": shortcut = GoToTakenPlaceManager.EQUIPMENT; break;         
            case "FRIEND": shortcut = 333; break;
            case "TOWER": shortcut = 336; break;
            case "ARENA": shortcut = 337; break;
            case "SIEGE": shortcut = 335; break;
            case "DEFENCE": shortcut = 334; break;
            case "ELITE": shortcut = 483; break;
			case "CRUSADE": shortcut = GoToTakenPlaceManager.CRUSADE; break;
			case "MINING": shortcut = GoToTakenPlaceManager.OFFLINE_MODE; break;
			case "LUCKY": shortcut = GoToTakenPlaceManager.SHOP_DRAW; break;
            case "NONE":break;
        }
        return shortcut;
    }

    /// <summary>
    /// Get the next main quest id which have not completed and have not received reward.
    /// 
    /// Step 1: 
    /// In MainQuestData have array of QuestStatus. Each QuestStatus contain
    /// information about 1 main quest. Loop through all QuestStatus, finding
    ///  the QuestStatus which claimed = False, completed = False, progress = 0 and id < min
    /// Step 2:
    /// For each QuestStatus pick the mainQuestId(QuestStatus's id) < min and 
    /// update min = mainQuestId
    /// ==> Min return is the main quest id which have not completed & claim 
    /// and have minimum id compare to other main quest have the same condition.
    /// </summary>
    /// <returns>Id of next main quest</returns>
    public int GetNextMainQuestId() {
        // Sentinel above the ids in use, turned into -1 when nothing matches. Unlike
        // FirstAttemptGetCurrentQuest this also requires progress 0, so with quest 5 at progress 2
        // and quest 7 untouched it returns 7 where FirstAttempt returns 5.
        int mainQuestId = 2000000000;
        for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
			Assets.Scripts.net.model.userdata.QuestStatus qStt = mainQuestData.questsStatuses[i];
            if (!qStt.claimed && !qStt.completed && qStt.progress == 0&& qStt.id < mainQuestId) {
                mainQuestId = qStt.id;
            }
        }
        if (mainQuestId == 2000000000) {
            mainQuestId = -1;
        }
        return mainQuestId;
    }
	
	public static DialogInfos GetDialogInfos(int[] dialogIds, MainQuestConfig mainQuestConfig) {
		// Dialogs follow the order of dialogIds, with character name and line localized here.
		DialogInfos infos = new DialogInfos(null);
        for (int i = 0; i < dialogIds.Length; i++) {
            ConversationStats conversationStats = mainQuestConfig.GetDialogs(dialogIds[i]);
            infos.dialogs.Add(new DialogInfo(conversationStats.character, Localization.Get(conversationStats.localizationCharName),
                            Localization.Get(conversationStats.localizationDialog)));
        }
		GameLog.Log("8888888888 dialog leng "+ infos.dialogs.Count, false);
        return infos;
	}

    public static int FirstAttemptGetCurrentQuest(MainQuestData mainQuestData) {
        // Lowest id among unclaimed, uncompleted statuses, started or not, or -1 when there are
        // none.
        int mainQuestId = 2000000000;
        for (int i = 0; i < mainQuestData.questsStatuses.Length; i++) {
            Assets.Scripts.net.model.userdata.QuestStatus qStt = mainQuestData.questsStatuses[i];
            if (!qStt.claimed && !qStt.completed && qStt.id< mainQuestId) {
                mainQuestId = qStt.id;
            }
        }
        if (mainQuestId == 2000000000) {
            mainQuestId = -1;
        }
        return mainQuestId;
    }

    public bool IsAllMainQuestFinished(MainQuestData mainQuestData) {
        // Compares counts only; which ids are in completedQuests is not checked.
        return mainQuestData.completedQuests.Length == mainQuestData.questsStatuses.Length;
    }

	public void ShowGrandReward() {
		// The table is filled before it is activated.
		grandQuestExtension.Show(mainQuestData);
		NGUITools.SetActive(grandQuestExtension.gameObject, true);
	}

	public string GetQuestTypeIconName(string questShortcut) {
		// Keys are upper-case shortcut names; anything else gives an empty sprite name.
		switch (questShortcut) {
			case "SCENARIO": return "scenario";
			case "HERO": return "hero";
			case "ITEM": return "item";
			case "TOWER": return "tower";
			case "ARENA": return "arena";
			case "CRUSADE": return "crusade";
			case "MINING": return "mining";
			case "NONE": return "openQuest";	
			default: return string.Empty;	
		}
	}
}
