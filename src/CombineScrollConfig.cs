/*
 * Holds scroll combination tables and, in MapValue, links each scroll id to the places where that
 * scroll can be obtained. MapValue first pads the scroll table with empty entries for ids 0–199,
 * then reads the reward, taken-place, dungeon and hero tables from the ConfigManager service, so
 * those must be loaded before it runs. Requirement and discount lookups shift their argument down
 * by one to form the key and return null when nothing matches.
 */
using System;
using System.Collections.Generic;

public class CombineScrollConfig : IConfig {
	public Dictionary<string, CombineScrollInfo> scroll = new Dictionary<string, CombineScrollInfo>();
	public Dictionary<string, CombineScrollRequirements> scrollRequirements = new Dictionary<string, CombineScrollRequirements>();
	public Dictionary<string, CombineScrollDiscount> scrollDiscount = new Dictionary<string, CombineScrollDiscount>();
	
	public CombineScrollConfig() {
	}
	
	public void MapValue(){
		// Placeholder entries get only an id; their star lists and name stay null.
		for (int i = 0; i < 200; i++) {
			if (!scroll.ContainsKey(i.ToString())) {
				CombineScrollInfo info = new CombineScrollInfo();
				info.id = i;
				scroll.Add(i.ToString(), info);
			}
		}
		
		TakenPlaceConfig takenPlaceConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetTakenPlaceConfig();
		RewardConfig rewardConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetRewardConfig();
		Dictionary<int, List<int>> dict = new Dictionary<int, List<int>>();
		DungeonConfig dungeonConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetDungeonConfig();
		HeroConfig heroConfig = drataTo.Utils.Core.Service.Get<ConfigManager>().GetHeroConfig();
		
		// Only reward keys "0" through Count-1 are visited. A scroll reward counts when its hero
		// group is visible and both a taken place and a dungeon exist for its reward group; each
		// scroll value collects distinct place ids, so two rewards for scroll 7 in the same group
		// add that place once.
		for (int i = 0; i < rewardConfig.rewardConfig.Count; i++) {
			if (rewardConfig.rewardConfig.ContainsKey(i.ToString())) {
				RewardInfo reward = rewardConfig.rewardConfig[i.ToString()];
				if (reward.GetItemInfoType() == rot.net.model.ItemInfo.Type.Scroll) {
					if (heroConfig.IsVisibleGroup(reward.value)) {
						TakenPlaceInfo takenPlaceInfo = takenPlaceConfig.GetDungeonPlaceInfo(reward.rewardGroup, true);
						if (takenPlaceInfo != null) {
							DungeonInfo dungeonInfo = dungeonConfig.GetDungeon(reward.rewardGroup);
							if (dungeonInfo != null) {
								if (!dict.ContainsKey(reward.value)) {
									dict.Add(reward.value, new List<int>());
								}
								if (!dict[reward.value].Contains(takenPlaceInfo.id)) {
									dict[reward.value].Add(takenPlaceInfo.id);
								}
							}
						}
					}
				}
			}
		}
		
		// Scrolls with no matching reward get an empty list; otherwise the list from the map
		// itself is assigned, not a copy.
		for (int i = 0; i < 200; i++) {
			if (scroll.ContainsKey(i.ToString())) {
				CombineScrollInfo info = scroll[i.ToString()];
				info.placeID = new List<int>();
				if (dict.ContainsKey(info.id)) {
					info.placeID = dict[info.id];
				}
			}
		}
	}
	
	public CombineScrollInfo GetCombineScrollInfo(int id) {
		if (scroll.ContainsKey(id.ToString())) {
			return scroll[id.ToString()];
		}
		return null;
	}
	
	public CombineScrollRequirements GetCombineScrollRequirements(int materialHeroStar) {
		// Material star 3 reads key "2"; TryGetValue leaves the result null when the key is
		// missing.
		string key = (materialHeroStar - 1).ToString();
		CombineScrollRequirements requirements;
		scrollRequirements.TryGetValue(key, out requirements);
		return requirements;
	}
	
	public CombineScrollDiscount GetCombineScrollDiscount(int matchedCount) {
		// matchedCount 1 reads key "0"; a missing key returns null.
		string key = (matchedCount - 1).ToString();
		CombineScrollDiscount discounst;
		scrollDiscount.TryGetValue(key, out discounst);
		return discounst;
	}
}

public class CombineScrollInfo {
	
	public List<int> placeID;
	
	public CombineScrollInfo() {}
	
	public int id { get; set; }
	
	public string name { get; set; }
	
	public List<int> twoStar { get; set; }
	
	public List<int> threeStar { get; set; }
	
	public List<int> fourStar { get; set; }
	
	public List<int> fiveStar { get; set; }
	
	public List<int> sixStar { get; set; }
	
	/// <summary>
	/// Copies placeID without its zero entries.
	/// </summary>
	public List<int> GetTakenPlaceID() {
		List<int> stageList = new List<int>();
		for (int i = 0; i < placeID.Count; i++) {
			if (placeID[i] != 0) {
				stageList.Add(placeID[i]);
			}
		}
		return stageList;
	}
	
	/// <summary>
	/// Picks the list for stars 2 to 6 only when its first element is nonzero; any other star, or a
	/// zero first element, gives a new empty list. A matching list is returned itself, so changes
	/// made by the caller alter the config.
	/// </summary>
	public List<int> GetResultId(int star) {
		List<int> results = new List<int>();
		if (star == 2 && twoStar[0] != 0) {
			results = twoStar;
		}
		if (star == 3 && threeStar[0] != 0) {
			results = threeStar;
		}
		if (star == 4 && fourStar[0] != 0) {
			results = fourStar;
		}
		if (star == 5 && fiveStar[0] != 0) {
			results = fiveStar;
		}
		if (star == 6 && sixStar[0] != 0) {
			results = sixStar;
		}
		return results;
	}
	
	/// <summary>
	/// True when the id appears in any of the five star lists.
	/// </summary>
	public bool IsScrollContains(int id) {
		if (twoStar.Contains(id) || threeStar.Contains(id) || fourStar.Contains(id) || fiveStar.Contains(id) || sixStar.Contains(id)) {
			return true;
		}
		return false;
	}
}

public class CombineScrollRequirements {
	
	public CombineScrollRequirements() {}
	
	public int id { get; set; }
	
	public int materialHeroStar { get; set; }
	
	
	public int resultHeroStar { get; set; }
	
	public int requiredCount { get; set; }
}

public class CombineScrollDiscount {
	
	public CombineScrollDiscount() {}
	
	public int id { get; set; }
	
	public int matchedCount { get; set; }
	
	public int discount { get; set; }
}
