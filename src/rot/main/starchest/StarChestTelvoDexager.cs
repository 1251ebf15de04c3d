// The star chests of the story maps: the stars the player has on a map and difficulty (up to three a
// dungeon), and the chests those stars open, claimed or not.
using System.Collections.Generic;
using drataTo.Utils.Core;

namespace rot.main.starchest
{
	public class StarChestTelvoDexager
	{
		public StarChestTelvoDexager()
		{
			// Registers itself with Service so that other code fetches it with Service.Get.
			Service.Set(this);
		}

		public int GetMapId(int dungeonId)
		{
			return Dungeons().GetDungeon(dungeonId).mapID;
		}

		public MapDifficulty GetMapDifficulty(int dungeonId)
		{
			return Dungeons().GetDungeon(dungeonId).GetDifficulty();
		}

		public int GetMapStar(int mapId, MapDifficulty difficulty)
		{
			int stars = 0;
			// Sums WorldMapData's rating of each dungeon in the map's list for that difficulty;
			// three dungeons rated 3, 2 and 0 give 5.
			foreach (DungeonInfo dungeon in Dungeons().GetDungeonInfosWithMapInNormal(mapId, difficulty))
				stars += Service.Get<WorldMapData>().Rating(dungeon.id, Dungeons());
			return stars;
		}

		public int MaxMapStar(int mapId, MapDifficulty difficulty)
		{
			// Each dungeon gives at most 3 stars, so a map of 4 dungeons tops out at 12; it counts
			// the same dungeon list GetMapStar sums.
			return 3 * Dungeons().GetDungeonInfosWithMapInNormal(mapId, difficulty).Count;
		}

		public List<ScenarioStarChestInfo> GetMapChestInfos(int mapId, MapDifficulty difficulty)
		{
			return Chests().GetMapChestInfos(mapId, difficulty);
		}

		public StarChestStatus GetChestStatus(ScenarioStarChestInfo chest)
		{
			// A chest listed in receivedStarChests is CLAIMED whatever the stars; otherwise it
			// unlocks once the map's stars reach requiredStars, so 5 stars against 5 required
			// gives UNLOCK and 4 stays LOCK.
			if (System.Array.IndexOf(Service.Get<WorldMapData>().receivedStarChests, chest.id) >= 0) return StarChestStatus.CLAIMED;
			// difficultyId is cast straight to MapDifficulty, so its numbers have to match the
			// enum's.
			return GetMapStar(chest.mapId, (MapDifficulty)chest.difficultyId) >= chest.requiredStars ? StarChestStatus.UNLOCK : StarChestStatus.LOCK;
		}

		public bool HasClaimAllChestInMap(int mapId, MapDifficulty difficulty)
		{
			List<ScenarioStarChestInfo> chests = GetMapChestInfos(mapId, difficulty);
			// A map with no chests counts as not all claimed, since TrueForAll alone returns true
			// on an empty list.
			return chests.Count > 0 && chests.TrueForAll(chest => GetChestStatus(chest) == StarChestStatus.CLAIMED);
		}

		public List<GiftInfo> GetRewardInfos(ScenarioStarChestInfo chest)
		{
			List<GiftInfo> gifts = new List<GiftInfo>();
			foreach (ScenarioStarChestRewardInfo reward in Chests().GetChestRewardInfosByGroup(chest.rewardGroupId))
			{
				// Reward types match case-insensitively through ToLower; a type outside these four
				// adds nothing, so the list can come back shorter than the group, or empty.
				switch (reward.type.ToLower())
				{
					case "gold": gifts.Add(new GiftInfo(GiftType.GOLD, reward.quantity)); break;
					case "gem": gifts.Add(new GiftInfo(GiftType.GEM, reward.quantity)); break;
					case "scenariokey": gifts.Add(new GiftInfo(GiftType.DUNGEON_KEY, reward.quantity)); break;
					// Only random coupons carry the config id, passed as a string.
					case "randomcoupon": gifts.Add(new GiftInfo(GiftType.RANDOM_COUPON, reward.quantity, reward.configId.ToString())); break;
				}
			}
			return gifts;
		}

		static DungeonConfig Dungeons()
		{
			// The config is fetched on each call rather than kept, so every lookup uses the one
			// currently registered.
			return Service.Get<ConfigManager>().GetDungeonConfig();
		}

		static ScenarioStarChestConfig Chests()
		{
			return Service.Get<ConfigManager>().GetScenarioStarChestConfig();
		}
	}
}
