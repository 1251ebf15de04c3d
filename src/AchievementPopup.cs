/*
 * Shows a tabbed list of achievements and lets the player collect every ready reward at once. Show
 * selects a tab and reorders its list so that an ultimate mission leads and reward-ready entries
 * follow it. It then refreshes the per-tab notify markers and fills the fixed row objects and the
 * wrap content. Collect-all walks four lists, merges the ready rewards into one gift per reward
 * type, announces each collected id, redraws the current tab, syncs each gift and opens the
 * receive-gift popup. Update reruns the notify check about every half second.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using rot.main.signals;
using rot.main.view;
using rot.main.telvodexager;
using rot.config;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.config;

public class AchievementPopup : BasePopup
{
	/// <summary>
	/// Seconds since the last notify check. CheckNotify zeroes it, so Update's countdown restarts
	/// after every check.
	/// </summary>
	private float time;
	private const float DELAY = 0.5f;
	private UIScrollView scrollView;

	public AchievementRowWrapContent achievementRowWrapContent;	
	private AchievementConfig config;
	
	public GameObject[] rows;
	public AchievementTabType curTab;

	public UITexture bg;
	public AchievementTabView[] tabs;
	public ButtonView collectAllButton;

	public UIButton collectAllBtnUI;

	private void Awake()
	{
		base.Awake();
		scrollView = GetComponentInChildren<UIScrollView>();
		
		EventDelegate backDelegate = new EventDelegate(() => {
			BackPopup(null);
		});
		
		// Requests a shared resources panel on this object showing dungeon keys, gold and gems,
		// titled with the mission text. Its back action closes this popup.
		Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[]{UpdateType.DUNGEON_KEY, UpdateType.GOLD, UpdateType.GEM}, LocalizationText.MISSION, backDelegate));

		config = Service.Get<ConfigManager>().GetAchievementConfig();

		for (int i = 0; i < tabs.Length; i++) {
			tabs[i].Init(this);
		}

		collectAllButton.clickSignal.AddListener(CollectAllAchievementReward);

		RotTextureTools.OnGetTextureSuccess successDelegate = delegate(Texture texture) {
			bg.mainTexture = texture;
		};

		Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_MESSAGE, successDelegate);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();

		// The tabs are torn down by hand here, and the listener added in Awake is removed to
		// match.
		for (int i = 0; i < tabs.Length; i++) {
			tabs[i].OnDestroy();
		}

		collectAllButton.clickSignal.RemoveListener(CollectAllAchievementReward);
	}

	protected override void onEnable() {
		base.onEnable ();

		Service.Get<TutorialManager>().Dispatch(TutorialKey.MISSION_POPUP);
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show(AchievementTabType tabType)
	{
		List<AchievementStats> list = null;

		// The tab is picked by casting the enum value to an int, so the tabs array must be ordered
		// to match AchievementTabType.
		tabs [(int)tabType].tabToggle.value = true;
		list = config.GetAchievementList(tabType);

		// Reorders the list object in place, so the rows and the wrap content below receive the
		// sorted order.
		PushRewardReadyForward (ref list);

		CheckNotify ();

		NGUITools.SetActive(gameObject, true);
		scrollView.StopMove();

		curTab = tabType;

		achievementRowWrapContent.SortAlphabetically ();

		PreparingActiveRows (list);
		achievementRowWrapContent.Setup (list);


		// The button is enabled if any tab's list, not only the current one, holds a reward-ready
		// entry.
		if (HaveRewardReadyAchievement()) collectAllBtnUI.isEnabled = true;
		else collectAllBtnUI.isEnabled = false;
	}

	/// <summary>
	/// Activates the first min(list count, row count) rows, hides the rest, and gives each active
	/// row its entry and index. For example, 3 entries and 5 rows show rows 0 to 2 and hide rows 3
	/// and 4.
	/// </summary>
	public void PreparingActiveRows(List<AchievementStats> list) {
		int maxRows = Mathf.Min (list.Count, rows.Length);

		//Active row
		for (int i = 0; i < maxRows; i++) {
			NGUITools.SetActive (rows [i], true);
		}

		//Hide all other rows
		for (int i = maxRows; i < rows.Length; i++) {
			NGUITools.SetActive (rows [i], false);
		}

		//Show data
		for (int i = 0; i < maxRows; i++) {
			AchievementRowView row = rows [i].GetComponent<AchievementRowView>();
			row.Show (list [i], i);
		}
	}

	/// <summary>
	/// An empty list is returned untouched. Otherwise the first ultimate mission is swapped into
	/// slot 0, then an insertion pass moves each ready entry left past entries that are neither
	/// ready nor ultimate, keeping relative order. Example: [A, U, R1, B, R2] becomes [U, A, R1, B,
	/// R2] after the swap, then [U, R1, R2, A, B].
	/// </summary>
	public void PushRewardReadyForward(ref List<AchievementStats> list) {
		if (list.Count <= 0) {
			return;
		}

		//Find the card that is ultimate
		if (!list[0].IsUltimateMission()) {
			for (int i = 0; i < list.Count; i++) {
				if(list[i].IsUltimateMission()) {
					AchievementStats copy = list[0];
					list[0] = list[i];
					list[i] = copy;
					break;
				}
			}
		}

		//Put card that is reward_ready forward
		for (int i = 1; i < list.Count; i++) {
			if (list[i].achievementState == AchievementState.RewardReady) {
				AchievementStats copy = list[i];
				int j = i;
				while(j > 0 && list[j - 1].achievementState != AchievementState.RewardReady && !list[j - 1].IsUltimateMission()) {
					list[j] = list[j - 1];
					j--;
				}
				list[j] = copy;
			}
		}
	}

	public void OpenDailyAchievementTab()
	{
		Show(AchievementTabType.Daily);
	}

	public void OpenWeeklyAchievementTab()
	{
		Show(AchievementTabType.Weekly);
	}

	public void OpenMonthlyAchievementTab()
	{
		Show(AchievementTabType.Monthly);
	}

	public void OpenLifetimeAchievementTab()
	{
		Show(AchievementTabType.Lifetime);
	}

	public void CollectAllAchievementReward()
	{
		DLog.Log ("collect all achievemetn reward");

		List<GiftInfo> giftList = new List<GiftInfo>();

		// Collects from all four lists whatever the current tab is.
		AchieveList (giftList,
		             //DAILY
		             config.GetDailyAchievements (),
		             //WEEKLY
		             config.GetWeeklyAchievements (),
		             //MONTHLY
		             config.GetAchievementList (AchievementTabType.Monthly),
		             //LIFETIME
		             config.GetLifetimeAchievement ());
		
		
		// With nothing ready there is no redraw, no sync and no popup.
		if (giftList.Count <= 0) {
			return;
		}


		Show (curTab);

		
		for (int i = 0; i < giftList.Count; ++i) {
			Tools.UserSyncGiftReward(giftList[i], Reasons.ACHIEVEMENT);
		}

		Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(giftList);
	}

	/// <summary>
	/// Walks each list from its end. For every reward-ready entry it adds the amount to the gift of
	/// the same type, creating that gift on first use, and dispatches the received signal with the
	/// entry's id. Ready gold 100, gold 50 and gems 10 give two gifts: gold 150 and gems 10.
	/// </summary>
	private void AchieveList(List<GiftInfo> giftList, params List<AchievementStats>[] lists) {
		SignalManager sm = Service.Get<SignalManager> ();

		for(int i=0; i<lists.Length; i++) {
			List<AchievementStats> list = lists[i];
			DLog.Log("00_ achievement list "+i, Color.green);

			for(int j=list.Count-1; j>=0; j--) {
				if(list[j].achievementState == AchievementState.RewardReady) {
					GiftType type = list[j].GetRewardType();
					GiftInfo info = GetSameCategoryGiftInGiftList(giftList, type);
					info.quantity += list[j].rewardAmount;

					sm.achievementRewardReceivedSignal.Dispatch(list[j].id);
					DLog.Log("1__ id: " + list[j].id + " " + type + " amount " + list[j].rewardAmount);
				}
			}
		}
	}

	/// <summary>
	/// Searches from the end and appends a new gift of the type when none matches, so a type
	/// appears at most once in a list filled only this way.
	/// </summary>
	private GiftInfo GetSameCategoryGiftInGiftList(List<GiftInfo> giftList, GiftType giftType) {
		for (int i = giftList.Count - 1; i >= 0; i--) {
			if (giftList[i].type == giftType) {
				return giftList[i];
			}
		}

		GiftInfo giftInfo = new GiftInfo();
		giftInfo.type = giftType;
		giftList.Add(giftInfo);
		return giftInfo;
	}

	/// <summary>
	/// Checks the first tabs.Length tab types in enum order and stops at the first list with a
	/// ready entry.
	/// </summary>
	public bool HaveRewardReadyAchievement() {
		AchievementConfig achievementConfig = Service.Get<ConfigManager> ().GetAchievementConfig ();
		for (int i = 0; i < tabs.Length; i++) {
			if(HaveRewardReadyAchievementInParticularList(achievementConfig.GetAchievementList((AchievementTabType) i))) {
				return true;
			}
		}

		return false;
	}

	private bool HaveRewardReadyAchievementInParticularList(List<AchievementStats> list) {
		for (int i = 0; i < list.Count; ++i) {
			if (list[i].achievementState == AchievementState.RewardReady) {
				return true;
			}
		}
	
		return false;
	}

	private void CheckNotify() {
		time = 0;
		AchievementConfig achievementConfig = Service.Get<ConfigManager> ().GetAchievementConfig ();
		for (int i = 0; i < tabs.Length; i++) {
			if(HaveRewardReadyAchievementInParticularList(achievementConfig.GetAchievementList((AchievementTabType) i))) {
				NGUITools.SetActive(tabs[i].notifyObject, true);
			}
			else {
				NGUITools.SetActive(tabs[i].notifyObject, false);
			}
		}
	}

	/// <summary>
	/// Once the timer reaches DELAY, CheckNotify runs and resets the timer to zero, so the markers
	/// refresh roughly every half second.
	/// </summary>
	private void Update()
	{
		if (time < DELAY) {
			time += Time.deltaTime;
			
			if (time >= DELAY) {
				CheckNotify();
			}
		}
	}
}
