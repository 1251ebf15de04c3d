/*
 * Keeps achievement definitions and the live per-tab ordering that the achievement popup shows.
 * UpdateAchievementData applies incoming state: it counts achievements per tab once, moves the
 * changed entry between the visible part and the hidden tail of its tab list, sends
 * ultimate-mission metrics and refreshes the popup when list membership changed. A serial keeps a
 * series in all digits but the last two and a grade in the last two, e.g. 1203 is series 12, grade
 * 3, while -1 marks a standalone achievement.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.config;

namespace rot.config
{
	public class AchievementConfig:IConfig
	{
		public Dictionary<string,AchievementStats> achievements=new Dictionary<string, AchievementStats>();
		public Dictionary<string,MetricStats> metrics=new Dictionary<string, MetricStats>();

		/// <summary>
		/// One list per tab, indexed by the int value of AchievementTabType, so that enum must map
		/// into 0–3. Each list keeps non-hidden entries ahead of hidden ones.
		/// </summary>
		private List<AchievementStats>[] achievementLists=new List<AchievementStats>[4]{new List<AchievementStats>(),new List<AchievementStats>(),new List<AchievementStats>(),new List<AchievementStats>()};
		/// <summary>
		/// Per-tab totals where a whole series counts once; filled lazily by
		/// InitCountNumberOfAchievement and compared in CheckUltimateQuest.
		/// </summary>
		private int[] numOfAchievements=new int[4];
		private bool initNumOfAchievements;

		public AchievementConfig()
		{
		}

		public AchievementStats GetAchievement(int id){
			return achievements [id.ToString ()];
		}

		public bool IsAchievementBelongsToSerial(int achievementId){
			string achievementIdString=achievementId.ToString ();
			if (achievements.ContainsKey (achievementIdString) == false) {
				return false;
			}
			AchievementStats achievementStats=achievements [achievementIdString];
			return achievementStats.serial > -1;
		}

		public int FindNextGradeAchievement(int currentAchievementId){
			return FindOffsettedGradeAchievement (currentAchievementId, 1);
		}

		public int FindPreviousGradeAchievement(int currentAchievementId){
			return FindOffsettedGradeAchievement (currentAchievementId, -1);
		}

		/// <summary>
		/// Returns -3 for an unknown id, -2 for a standalone achievement, -1 when no achievement in
		/// the same series has grade plus offset, otherwise that achievement's id. With serial 1203
		/// and offset 1 it looks for prefix 12 and grade 4; the first match in dictionary order
		/// wins.
		/// </summary>
		private int FindOffsettedGradeAchievement(int currentAchievementId, int offset){
			string currentAchievementIdString=currentAchievementId.ToString ();
			if (achievements.ContainsKey (currentAchievementIdString) == false) {
				return -3;
			}
			AchievementStats currentAchievementStats = achievements [currentAchievementIdString];
			if (currentAchievementStats.serial == -1) {
				return -2;
			}

			string serialString = currentAchievementStats.serial.ToString ();
			int serialPrefix = ExtractSerialPrefix (serialString);
			int serialGrade = ExtractSerialGrade (serialString);

			Dictionary<string, AchievementStats>.ValueCollection values = achievements.Values;
			Dictionary<string, AchievementStats>.ValueCollection.Enumerator enumerator = values.GetEnumerator();
			int achievementId = -1;
			while (enumerator.MoveNext ()) {
				AchievementStats achievementStats = enumerator.Current;
				if (achievementStats.serial > -1) {
					int currentSerialPrefix = ExtractSerialPrefix (achievementStats.serial.ToString ());
					int currentSerialGrade = ExtractSerialGrade (achievementStats.serial.ToString ());

					if (currentSerialPrefix == serialPrefix && 
						serialGrade + offset == currentSerialGrade) {
						achievementId = achievementStats.id;
						break;
					}
				}
			}

			return achievementId;
		}

		/// <summary>
		/// Everything but the last two digits: "1203" gives 12.
		/// </summary>
		private int ExtractSerialPrefix(string serialString){
			return int.Parse( serialString.Substring (0, serialString.Length - 2));
		}

		/// <summary>
		/// The last two digits: "1203" gives 3.
		/// </summary>
		private int ExtractSerialGrade(string serialString){
			return int.Parse (serialString.Substring (serialString.Length - 2, 2));
		}

		/// <summary>
		/// The old state is checked before the new one is assigned, and the ultimate check needs
		/// the new state, so these steps must keep their order.
		/// </summary>
		public void UpdateAchievementData(AchievementData newData){
			if (achievements.ContainsKey(newData.achievementID.ToString())==false) {
				return;
			}

			InitCountNumberOfAchievement ();

			AchievementStats achieve=achievements [newData.achievementID.ToString ()];


			List<AchievementStats> list;
			bool popupRefreshed=false;

			AchievementTabType achieveTabType = achieve.GetAchievementTabType ();
			list = GetAchievementList (achieveTabType);

			// New state 1 takes the hiding path; reaching it from a reward-ready ultimate mission
			// sends the main quest metric. The entry is removed unless it was already hidden, then
			// appended again only if its series allows.
			if (newData.achievementState == 1) {
				if (achieve.IsUltimateMission () && achieve.achievementState == AchievementState.RewardReady) {
					rot.utils.AchievementTools.SendMainQuestMetric (MainQuestMetric.CompleteUltimateMission, 1);
				}

				if (achieve.achievementState != AchievementState.Hide) {
					list.Remove (achieve);
				}
				popupRefreshed |= AddHideAKAcompleteAchievement (list, achieve);

			} else if (newData.achievementState != 1 && achieve.achievementState == AchievementState.Hide) {
				list.Remove (achieve);
				AddProgressOrRewardReadyAchievement (list, achieve);
				popupRefreshed = true;
			}

			// A move from InProgress to state 2 posts a notification with the localized name.
			if (achieve.achievementState == AchievementState.InProgress &&
				newData.achievementState == 2) {
				NotificationManager.Get ().AddAchievementNotification (achieve.GetAchievementTabType (), Localization.Get (achieve.localizationName));
			}

			achieve.achievementState = (AchievementState)newData.achievementState;

			// With the new state set, reaching RewardReady may complete this tab's ultimate quest.
			if (achieve.achievementState == AchievementState.RewardReady) {
				CheckUltimateQuest (achieveTabType);
			}

			if (achieve.achievementState == AchievementState.InProgress) {
				// The progress count comes from the cookie, cast to int, and is stored only while
				// in progress.
				achieve.achievedTimes = (int)newData.cookie;
			}

			// The popup is redrawn only when it is cached and active.
			if (popupRefreshed) {
				GameStaticData gameStaticData = Service.Get<GameStaticData> ();
				UnityEngine.GameObject achievementPopupObj = gameStaticData.GetCachePopup (typeof(AchievementPopup));
				if (achievementPopupObj != null && achievementPopupObj.activeSelf) {
					RefreshAchivementPopup (achieve.duration);
				}
			}
		}

		public void RefreshAchivementPopup(string achievementDuration){
			Service.Get<SignalManager>().showAchievementPopupSignal.Dispatch ((int)AchievementStats.GetAchievementTabType(achievementDuration));
		}

		/// <summary>
		/// Inserts just before the trailing run of hidden entries by shifting them one place right:
		/// [A in progress, B hidden, C hidden] becomes [A, X, B, C].
		/// </summary>
		public void AddProgressOrRewardReadyAchievement(List<AchievementStats> list, AchievementStats achieve){
			int insertIndex = list.Count;

			list.Add (null);
			while (insertIndex > 0 && list [insertIndex - 1].achievementState == AchievementState.Hide) {
				list [insertIndex] = list [insertIndex - 1];
				insertIndex--;
			}

			list [insertIndex] = achieve;
		}

		/// <summary>
		/// Appends and returns true when the entry is absent and either no visible member of its
		/// series is listed or its id is not above that member's id. Standalone achievements get
		/// 1000000000 from GetActiveIdOfSeries, so an absent one with a smaller id is always
		/// appended.
		/// </summary>
		public bool AddHideAKAcompleteAchievement(List<AchievementStats> list, AchievementStats achieve){
			if (list.Contains (achieve)) {
				return false;
			}
				
			int activeIdOfSerial = GetActiveIdOfSeries (list, achieve.serial);
			if (activeIdOfSerial == -1 || achieve.id <= activeIdOfSerial) {
				list.Add (achieve);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns the id of the first non-hidden list entry in the same series, compared as serial
		/// / 100 so 1203 and 1207 share series 12; -1 when none, and 1000000000 for a negative
		/// serial.
		/// </summary>
		private int GetActiveIdOfSeries(List<AchievementStats> list, int seriesId){
			if (seriesId < 0) {
				return 1000000000;
			}

			seriesId /= 100;

			for (int i = 0; i < list.Count; i++) {
				if (list[i].serial / 100 == seriesId &&
					list[i].achievementState != AchievementState.Hide) {
					return list [i].id;
				}
			}

			return -1;
		}

		public List<AchievementStats> GetDailyAchievements(){
			return GetAchievementList (AchievementTabType.Daily);
		}

		public List<AchievementStats> GetWeeklyAchievements(){
			return GetAchievementList (AchievementTabType.Weekly);
		}

		public List<AchievementStats> GetLifetimeAchievement(){
			return GetAchievementList (AchievementTabType.Lifetime);
		}

		public List<AchievementStats> GetAchievementList(AchievementTabType tabType){
			return achievementLists[(int)tabType];
		}

		public List<AchievementStats> GetAchievementList(string duration){
			return GetAchievementList (AchievementStats.GetAchievementTabType (duration));
		}

		/// <summary>
		/// Runs once. Each standalone achievement counts for its tab, while a series counts only at
		/// its first member met, keyed by serial / 100. Only the first three tab totals are logged.
		/// </summary>
		private void InitCountNumberOfAchievement(){
			if (initNumOfAchievements) {
				return;
			}
			initNumOfAchievements = true;
			List<int> summaryList = new List<int> ();
			foreach (var achieve in achievements) {
				if (achieve.Value.serial < 0 || summaryList.Contains(achieve.Value.serial/100)==false) {
					if (achieve.Value.serial > 0) {
						summaryList.Add (achieve.Value.serial/100);
					}
					numOfAchievements [(int)(achieve.Value.GetAchievementTabType ())]++;
				}
			}

			for (int i = 0; i < 3; i++) {
				UnityEngine.DLog.Log (" num of " + (AchievementTabType)i + " : " + numOfAchievements [i],UnityEngine.Color.green);
			}
		}

		/// <summary>
		/// A tab counts as done when reward-ready list entries plus hidden units equal the tab
		/// total minus one, the one left being the ultimate mission. Hidden units are each
		/// standalone achievement and each series, once, with no visible member in the list. With 6
		/// units and 5 done, 5 == 6 - 1 sends the metric, unless the ultimate is missing or already
		/// reward-ready. Totals come from InitCountNumberOfAchievement, which UpdateAchievementData
		/// runs first.
		/// </summary>
		public void CheckUltimateQuest(AchievementTabType updatingTabType){
			if (updatingTabType == AchievementTabType.Lifetime) {
				return;
			}

			List<AchievementStats> timeDealList = GetAchievementList (updatingTabType);
			int endedCountOfTimedeal = 0;
			AchievementStats ultimateTimeDealStats = null;
			for (int i = 0; i < timeDealList.Count; ++i) {
				if (timeDealList [i].achievementState == AchievementState.RewardReady) {
					endedCountOfTimedeal++;
				}
				if (timeDealList [i].IsUltimateMission ()) {
					ultimateTimeDealStats = timeDealList [i];
				}
			}

			HashSet<int> used = new HashSet<int> ();
			foreach (AchievementStats remain in achievements.Values) {
				if (remain.achievementState == AchievementState.Hide && remain.GetAchievementTabType()==updatingTabType) {
					if (remain.serial < 0 || used.Contains (remain.serial / 100) == false) {
						if (remain.serial > 0) {
							used.Add (remain.serial / 100);
						}
						int activeIdOfSerial = GetActiveIdOfSeries (timeDealList, remain.serial);
						if (remain.serial < 0 || activeIdOfSerial < 0) {
							endedCountOfTimedeal++;
						}
					}
				}
			}

			if (endedCountOfTimedeal == numOfAchievements [(int)updatingTabType]-1) {
				MetricAchievementID ultimateMetricId;

				// Any tab other than Daily or Weekly reports the monthly metric id.
				switch (updatingTabType) {
				case AchievementTabType.Daily:
					ultimateMetricId = MetricAchievementID.CompleteUltimateDaily;
					break;
				case AchievementTabType.Weekly:
					ultimateMetricId = MetricAchievementID.CompleteUltimateWeekly;
					break;
				default:
					ultimateMetricId = MetricAchievementID.CompleteUltimateMonthly;
					break;
				}

				if (ultimateTimeDealStats != null &&
				    ultimateTimeDealStats.achievementState != AchievementState.RewardReady) {
					Service.Get<SignalManager> ().metricAchievementSignal.Dispatch (new MetricAchievementSendingData ((int)ultimateMetricId, 1));
				}
			}
		}

		public void MapValue ()
		{
		}
	}

	public class AchievementStats{
		public static string dailyDuration="Daily";
		public static string weeklyDuration="Weekly";
		public static string monthlyDuration="Monthly";
		public static string lifeDuration="Lifetime";

		public int id{ get; set; }
		public int serial{ get; set; }
		public string name{ get; set; }
		public string explaination{ get; set; }
		public string localizationName{ get; set; }
		public string localizationDescription{ get; set; }
		public int type{ get; set; }
		public int[] propertyIds{ get; set; }
		public string duration{ get; set; }
		public int requiredTimes{ get; set; }
		public string rewardType{ get; set; }
		public int rewardConfigId{ get; set; }
		public int rewardAmount{ get; set; }
		public string shortcut{ get; set; }

		/// <summary>
		/// Runtime state, hidden until an update changes it.
		/// </summary>
		public AchievementState achievementState = AchievementState.Hide;
		public int achievedTimes;

		/// <summary>
		/// Strings not listed, null included, fall back to REWARD_SELECTOR; "Equipment" maps to
		/// ITEM.
		/// </summary>
		public GiftType GetRewardType(){
			switch (rewardType) {
			case "Gem":
				return GiftType.GEM;
			case "RandomCoupon":
				return GiftType.RANDOM_COUPON;
			case "Clover":
				return GiftType.CLOVER;
			case "Hero":
				return GiftType.HERO;
			case "Equipment":
				return GiftType.ITEM;
			case "Gold":
				return GiftType.GOLD;
			case "ScenarioKey":
				return GiftType.DUNGEON_KEY;
			case "ArenaKey":
				return GiftType.ARENA_KEY;
			case "TowerKey":
				return GiftType.TOWER_KEY;
			case "RaidTicket":
				return GiftType.RAID_TICKET;
			case "HonorPoint":
				return GiftType.GP;
			case "CP":
				return GiftType.CP;
			default:
				return GiftType.REWARD_SELECTOR;
			}
		}

		public bool IsUltimateMission(){
			// The pattern is "Ultimat" followed by any number of "e", ignoring case, so any name
			// containing "ultimat" anywhere matches.
			return System.Text.RegularExpressions.Regex.IsMatch (name, @"Ultimate*", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
		}

		public AchievementTabType GetAchievementTabType(){
			return GetAchievementTabType (duration);
		}

		/// <summary>
		/// Exact, case-sensitive match against the four static names; anything else, null included,
		/// is Lifetime.
		/// </summary>
		public static AchievementTabType GetAchievementTabType(string duration){
			if (duration == dailyDuration) {
				return AchievementTabType.Daily;
			} else if (duration == weeklyDuration) {
				return AchievementTabType.Weekly;
			} else if (duration == monthlyDuration) {
				return AchievementTabType.Monthly;
			}
			return AchievementTabType.Lifetime;
		}
	}

	public class MetricStats{
		public int id{ get; set;}
		public string name{ get; set;}
		public int[] propertyIds{ get; set;}
		public string[] tags{ get; set;}
	}
}
