/*
 * A popup that shows details for the current dungeon: its stage name, the monsters that spawn, the
 * rewards, the elite-mode quest rules, and how many entries remain. Awake caches the monster and
 * reward slot views once. onEnable loads atlases and refreshes the entry count and the enter
 * button. Show reads DungeonData and ConfigManager, fills the slots in order, hides unused slots
 * and repositions both tables. In elite mode the background grows to fit the quest text.
 */
using System;
using System.Collections.Generic;
using Core = drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.telvodexager;
using rot.config;
using rot.net.model;

public class DungeonInfoView : BasePopup
{
	/// <summary>
	/// Background height in normal mode, and the base height in elite mode before extra quest text
	/// is added.
	/// </summary>
	private const int DEFAULT_HEIGHT = 430;
	/// <summary>
	/// Elite label height already allowed for by DEFAULT_HEIGHT; only label height beyond this
	/// enlarges the background.
	/// </summary>
	private const int ELITE_INFO_DEFAULT_HEGHT = 30;

	public UIPanel panel;
	public rot.main.view.ButtonView enterDungeonBtn;
	public rot.main.view.ButtonView closeBtn;
	public UILabel stageLb;
	public UITable monsterRoot;
	public UITable rewardRoot;
	public UIWidget widget_elite;
	public UILabel lb_eliteInfo;
	public UILabel lb_tittle;
	public UIWidget sp_bg;

	/// <summary>
	/// Filled once by Init; the array lengths cap how many monsters and rewards can ever appear.
	/// </summary>
	DungeonInfoMobSlotView[] monsterSlotList;
	DungeonInfoRewardSlotView[] rewardSlotList;

	protected override void Awake ()
	{
		base.Awake ();
		Init ();
	}

	public void Init ()
	{
		// Passing true includes inactive children, so slots hidden by an earlier Show are still
		// found.
		monsterSlotList = monsterRoot.GetComponentsInChildren<DungeonInfoMobSlotView> (true);
		rewardSlotList = rewardRoot.GetComponentsInChildren<DungeonInfoRewardSlotView> (true);
	}

	protected override void onEnable ()
	{
		base.onEnable ();
		Utils.CheckAndLoadAllAtlasInObject (gameObject);
		// Runs on every enable, so the remaining-entry count reflects progress made since the
		// popup was last open.
		UpdateEnterDungeonStatus ();

		SoundManager.Get ().PlaySfx (UISfx.SHOW_POPUP, false, false);
		Core.Service.Get<TutorialManager> ().Dispatch (TutorialKey.DUNGEON_INFO);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show ()
	{
		// show the popup
		NGUITools.SetActive (gameObject, true);

		// get the dungeon data
		DungeonData dungeonData = Core.Service.Get<DungeonData> ();

		// monster info
		HashSet<int> idCheck = new HashSet<int> ();
		List<MobSpawnInfo> monsterList = new List<MobSpawnInfo> ();
		// The stage label is the map name, a space, then the dungeon name.
		stageLb.text = Core.Service.Get<ConfigManager> ().GetDungeonConfig ().GetMap (dungeonData.CurrentDungeon.mapID).name + " " + dungeonData.CurrentDungeon.name;

		// Each spawn goes through StoreMonster, which drops repeated normal monsters but keeps
		// every boss entry.
		for (int i = 0; i < dungeonData.mobSpawns.Length; i++) {
			StoreMonster (dungeonData.mobSpawns [i], ref idCheck, ref monsterList);
		}
		ShowMonsters (monsterList);

		//reward
		List<RewardInfo> rewardInfoList = new List<RewardInfo> ();
		rewardInfoList = Core.Service.Get<ConfigManager> ().GetRewardConfig ().GetSortedRewards ();
		ShowRewards (rewardInfoList.ToArray ());	

		// check & show elite mode
		if (dungeonData.CurrentDungeon.mode == DungeonMode.NORMAL) {
			sp_bg.height = DEFAULT_HEIGHT;
			NGUITools.SetActive (widget_elite.gameObject, false);
		} else {
			NGUITools.SetActive (widget_elite.gameObject, true);
			ShowEliteModeInfo ();
		}
	}

	/// <summary>
	/// Keeps the first spawn of each monster id, plus every spawn whose type is "boss" or
	/// "towerboss" (case-insensitive), even when the id repeats. For example, spawns 5, 5, 9(boss),
	/// 9(boss) give the list 5, 9, 9.
	/// </summary>
	void StoreMonster (MobSpawnInfo mob, ref HashSet<int> idCheck, ref List<MobSpawnInfo> mList)
	{
		HeroBasicStats basicStat = Core.Service.Get<ConfigManager> ().GetMonsterConfig ().FindMonsterBasicStats (mob.id, mob.level);
		if (!idCheck.Contains (mob.id) || basicStat.type.ToLower () == "boss" || basicStat.type.ToLower () == "towerboss") {//if boss type then add to monster info list too
			idCheck.Add (mob.id);
			mList.Add (mob);
		}
	}

	/// <summary>
	/// Slot i shows entry i. Entries past the slot count are dropped and extra slots are hidden.
	/// For example, 3 monsters and 5 slots show slots 0–2 and hide slots 3–4.
	/// </summary>
	void ShowMonsters (List<MobSpawnInfo> mobInfoList)
	{
		for (int i = 0; i < monsterSlotList.Length; i++) {
			if (i < mobInfoList.Count) {
				monsterSlotList [i].Show (mobInfoList [i]);
			} else {
				monsterSlotList [i].Hide ();
			}
		}

		//needed since dnamic reposition unityng ugui 
		monsterRoot.Reposition ();
	}

	void ShowRewards (RewardInfo[] rewardInfoList)
	{
		int j = 0;

		//collapse reward by type
		rewardInfoList = EquipmentTools.CollapseReward (rewardInfoList);
		
		for (int i = 0; i < rewardInfoList.Length && j < rewardSlotList.Length; ++i) {
			// Slots fill in order, so j counts only the rewards actually shown; rewards beyond
			// the slot array are not shown.
			if (rewardInfoList [i].GetItemInfoType () != ItemInfo.Type.Undefined && rewardInfoList [i].rate != 0) {//skip undefined items and rewards with rate 0
				rewardSlotList [j++].Show (rewardInfoList [i]);
			}
		}
		// Hides every slot after the last one filled. For example, 4 rewards with one at rate 0
		// and 6 slots give j = 3, so slots 3–5 are hidden.
		for (int i = j; i < rewardSlotList.Length; ++i) {
			rewardSlotList [i].Hide ();
		}
		
		//needed since dnamic reposition unityng ugui 
		rewardRoot.Reposition ();
	}

	void ShowEliteModeInfo ()
	{
		DungeonInfo dungeon = Core.Service.Get<DungeonData> ().CurrentDungeon;
		EliteModeInfo eliteModeInfo = Core.Service.Get<ConfigManager> ().GetEliteModeConfig ().GetEliteModeInfo (dungeon.eliteModeID);

		List<EliteModeQuestInfo> eliteModeQuests = eliteModeInfo.questInfo;

		string text_desc = string.Empty;
		// Builds one dash-prefixed line per quest rule.
		for (int i = 0; i < eliteModeQuests.Count; i++) {
			EliteModeQuestInfo questInfo = eliteModeQuests [i];

			// The first line has no leading newline, so the label does not start with a blank
			// line.
			string sign = (i == 0) ? "-" : "\n-";
			string text = string.Empty;

			// A quest key not listed here adds only the dash, with empty text.
			switch (questInfo.key) {
			case EliteModeQuestKey.ENEMIES_STATS:
				text = string.Format (LocalizationText.ELITE_QUEST_ENEMIESSTATS_DESC, questInfo.value);
				break;
			case EliteModeQuestKey.LOSS_HP:
				// LOSS_HP is treated as a fraction and shown as a percent; a value of 0.5 becomes
				// "50%".
				text = string.Format (LocalizationText.ELITE_QUEST_LOSTHP_DESC, questInfo.value * 100 + "%");
				break;
			case EliteModeQuestKey.NO_SKILL:
				text = string.Format (LocalizationText.ELITE_QUEST_NOUSESKILL_DESC);
				break;
			case EliteModeQuestKey.TEAM_SIZE:
				text = string.Format (LocalizationText.ELITE_QUEST_TEAMSIZE_DESC, questInfo.value);
				break;
			case EliteModeQuestKey.ATTACK_DELAY:
				text = string.Format (LocalizationText.ELITE_QUEST_ATKDELAY_DESC, questInfo.value);
				break;
			case EliteModeQuestKey.MOVE_SPEED:
				text = string.Format (LocalizationText.ELITE_QUEST_MOVSPEED_DESC, questInfo.value);
				break;
			}

			text_desc += sign + text;
		}

		lb_eliteInfo.text = text_desc;

		//check to add more unlock info
		if (!IsUnLock ()) {
			lb_eliteInfo.text += "\n" + string.Format (LocalizationText.ELITEMODE_UNLOCK_NOTE, Utils.GetMapName (dungeon.mapID));
		}

		// For example, a label height of 90 gives a background of 430 + 90 − 30 = 490; a height of
		// 30 or less keeps 430.
		if (lb_eliteInfo.height > ELITE_INFO_DEFAULT_HEGHT) {
			sp_bg.height = DEFAULT_HEIGHT + lb_eliteInfo.height - ELITE_INFO_DEFAULT_HEGHT;
		} else {
			sp_bg.height = DEFAULT_HEIGHT;
		}
	}

	public void UpdateEnterDungeonStatus ()
	{		
		//update number of times user Enter dungeon
		DungeonInfo dungeon = Core.Service.Get<DungeonData> ().CurrentDungeon;

		// With no current dungeon, neither the button nor the title is touched.
		if (dungeon != null) {
			WorldMapData wmapData = Core.Service.Get<WorldMapData> ();
			bool unlock = wmapData.IsScenarioUnlocked (dungeon.id);

			NGUITools.SetActive (enterDungeonBtn.gameObject, unlock);

			// A locked dungeon counts as 0 entries, so the title shows the full maximum.
			int enter_count = unlock ? wmapData.GetScenarioProgress (dungeon.id).enterCount : 0;
			int max = WorldMapTools.GetClearDungeonMax (dungeon.mode);
			int buy_reset = Core.Service.Get<ScenarioMapTelvoDexager> ().GetRemainingBuyReset (dungeon.id);
			int max_reset = Core.Service.Get<ScenarioMapTelvoDexager> ().GetDungeonMaxReset (dungeon.id);
		
			// The dungeon name is wrapped in NGUI colour markup and followed by remaining/max. For
			// example, max 3 with 1 entry gives "(2/3)".
			lb_tittle.text = "[FEF077]" + Localization.Get (dungeon.name) + "[-] (" + (max - enter_count) + "/" + max + ")";
		}
	}

	/// <summary>
	/// Expects a current dungeon to be set.
	/// </summary>
	bool IsUnLock ()
	{
		DungeonInfo dungeon = Core.Service.Get<DungeonData> ().CurrentDungeon;
		WorldMapData wmapData = Core.Service.Get<WorldMapData> ();
		bool unlock = wmapData.IsScenarioUnlocked (dungeon.id);

		return unlock;
	}
}
