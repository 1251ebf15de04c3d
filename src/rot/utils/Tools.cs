// Helpers of the battle and the screens: geometry on the ground plane (x, z), the battle's random
// numbers, gift icons and their size, rewards added to the player, and loading progress.
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.utils
{
	public static class Tools
	{
		// The share of the loading bar one set-up step of a battle fills.
		const float LOADING_STEP = 0.05f;

		// The battle's random numbers, seeded as the server asks so both sides roll the same.
		public static NFRandom Random { get; set; }

		// ---- geometry ----

		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static float SquareDistance(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dz = a.z - b.z;
			return dx * dx + dz * dz;
		}

		public static float SquareDistancePointSegment(Vector3 p, Vector3 a, Vector3 b)
		{
			float abx = b.x - a.x, abz = b.z - a.z;
			float length = abx * abx + abz * abz;
			float t = length == 0 ? 0 : Mathf.Clamp01(((p.x - a.x) * abx + (p.z - a.z) * abz) / length);
			return SquareDistance(p, new Vector3(a.x + t * abx, p.y, a.z + t * abz));
		}

		// Turns the vector about the vertical axis, clockwise seen from above, by degrees.
		public static Vector3 RotateAroundY(Vector3 v, float degrees)
		{
			double r = degrees * Math.PI / 180;
			float cos = (float)Math.Cos(r), sin = (float)Math.Sin(r);
			return new Vector3(v.x * cos + v.z * sin, v.y, -v.x * sin + v.z * cos);
		}

		static float Cross(Vector3 o, Vector3 a, Vector3 b)
		{
			return (a.x - o.x) * (b.z - o.z) - (a.z - o.z) * (b.x - o.x);
		}

		// The point is inside the triangle abc or on its edge.
		public static bool ContainsPoint(Vector3 a, Vector3 b, Vector3 c, Vector3 p)
		{
			float d1 = Cross(a, b, p), d2 = Cross(b, c, p), d3 = Cross(c, a, p);
			return !((d1 < 0 || d2 < 0 || d3 < 0) && (d1 > 0 || d2 > 0 || d3 > 0));
		}

		// The segments a1-a2 and b1-b2 cross or touch.
		public static bool Intersects(Vector3 a1, Vector3 a2, Vector3 b1, Vector3 b2)
		{
			float d1 = Cross(b1, b2, a1), d2 = Cross(b1, b2, a2), d3 = Cross(a1, a2, b1), d4 = Cross(a1, a2, b2);
			if (((d1 > 0 && d2 < 0) || (d1 < 0 && d2 > 0)) && ((d3 > 0 && d4 < 0) || (d3 < 0 && d4 > 0))) return true;
			return (d1 == 0 && OnSegment(b1, b2, a1)) || (d2 == 0 && OnSegment(b1, b2, a2))
				|| (d3 == 0 && OnSegment(a1, a2, b1)) || (d4 == 0 && OnSegment(a1, a2, b2));
		}

		static bool OnSegment(Vector3 a, Vector3 b, Vector3 p)
		{
			return Math.Min(a.x, b.x) <= p.x && p.x <= Math.Max(a.x, b.x) && Math.Min(a.z, b.z) <= p.z && p.z <= Math.Max(a.z, b.z);
		}

		// The map's cells are one unit wide.
		public static int CellRound(float coordinate)
		{
			return Mathf.RoundToInt(coordinate);
		}

		public static Vector3 CellPosToVector3(CellPos cell)
		{
			return new Vector3(cell.X, 0, cell.Z);
		}

		// The speed of the attack animation: the hero's attack speed is a percent of the normal one.
		public static float GetAttackSpeedAni(int attackSpeed)
		{
			return attackSpeed / 100f;
		}

		// ---- objects ----

		public static Transform GetObjRoot(Transform transform)
		{
			return transform.root;
		}

		public static SkinnedMeshRenderer FindSkinnedMeshInAllChild(Transform transform)
		{
			return transform.GetComponentInChildren<SkinnedMeshRenderer>(true);
		}

		// A screen nearer square than 3:2 is a tablet's.
		public static bool IsTablet()
		{
			return (float)Math.Max(Screen.width, Screen.height) / Math.Min(Screen.width, Screen.height) < 1.5f;
		}

		public static void UpdateLoadingProgressSmall(Command command)
		{
			command.injectionBinder.GetInstance<LoadLevelUpdateProgressSignal>().Dispatch(LOADING_STEP);
		}

		// ---- icons ----

		// The gift's icon on the sprite, which takes the atlas the icon is in.
		public static void SetIcon(GiftInfo gift, ref UISprite icon)
		{
			ConfigManager config = Service.Get<ConfigManager>();
			switch (gift.type)
			{
				case GiftType.HERO: icon.spriteName = global::Utils.GetHeroIcon(config.GetHeroConfig().FindHeroAdvanceStats(gift.GetConfigId()), icon); break;
				case GiftType.ITEM: icon.spriteName = global::Utils.GetEquipmentIcon(gift.GetEquipmentConfigId(), icon); break;
				case GiftType.SCROLL: icon.spriteName = global::Utils.GetScrollIcon(gift.GetConfigId(), icon); break;
				case GiftType.RANDOM_COUPON: icon.spriteName = global::Utils.GetCouponIcon(config.GetRandomCouponConfig().GetCouponInfoById(gift.GetConfigId()), icon); break;
				case GiftType.SOCKET_GEM: icon.spriteName = global::Utils.GetSocketGemIcon(config.GetGemConfig().GetGemStats(gift.GetConfigId()), icon); break;
				case GiftType.REWARD_SELECTOR: icon.spriteName = global::Utils.GetRewardSelectorIcon(config.GetRewardSelectorConfig().GetSelector(gift.GetConfigId()), icon); break;
				case GiftType.GEM: icon.spriteName = global::Utils.GetGemPackIcon(icon); break;
				case GiftType.GOLD: icon.spriteName = global::Utils.GetGoldPackIcon(icon); break;
				case GiftType.DUNGEON_KEY: icon.spriteName = global::Utils.GetDungeonKeyIcon(icon); break;
				case GiftType.TOWER_KEY: icon.spriteName = global::Utils.GetTowerKeyIcon(icon); break;
				case GiftType.ARENA_KEY: icon.spriteName = global::Utils.GetArenaKeyIcon(icon); break;
				case GiftType.RAID_TICKET: icon.spriteName = global::Utils.GetRaidTicketIcon(icon); break;
				case GiftType.CLOVER: icon.spriteName = global::Utils.GetCloverIcon(icon); break;
				case GiftType.GP: icon.spriteName = global::Utils.GetGPIcon(icon); break;
				case GiftType.CP: icon.spriteName = global::Utils.GetCPIcon(icon); break;
				case GiftType.VIP_POINT: icon.spriteName = global::Utils.GetVipPointIcon(icon); break;
				case GiftType.LUCKY_COIN: icon.spriteName = global::Utils.GetLuckyCoinIcon(icon); break;
				case GiftType.GC: icon.spriteName = global::Utils.GetGuildCoinIcon(icon); break;
				case GiftType.DEFENSE_POINT: icon.spriteName = global::Utils.GetDefensePointIcon(icon); break;
			}
		}

		// Keeps the sprite's shape with its longer side at size.
		public static void ScaleSpriteMaxSideTo(int size, ref UISprite sprite)
		{
			float scale = (float)size / Math.Max(1, Math.Max(sprite.width, sprite.height));
			sprite.width = Mathf.RoundToInt(sprite.width * scale);
			sprite.height = Mathf.RoundToInt(sprite.height * scale);
		}

		public static void ScaleSpriteHeightTo(int height, ref UISprite sprite)
		{
			sprite.width = Mathf.RoundToInt(sprite.width * (float)height / Math.Max(1, sprite.height));
			sprite.height = height;
		}

		// ---- rewards ----

		// Adds a reward to what the player holds; gold and gems go through their sync signals so the
		// resource bar shows the change.
		public static void UserSyncGiftReward(GiftInfo gift, Reasons reason)
		{
			UserData user = Service.Get<UserData>();
			SignalManager signals = Service.Get<SignalManager>();
			switch (gift.type)
			{
				case GiftType.GOLD: signals.userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(gift.quantity, user.gold + gift.quantity, reason)); break;
				case GiftType.GEM: signals.userSyncGemSignal.Dispatch(new UserSyncGemParameter(gift.quantity, user.gem + gift.quantity, reason)); break;
				case GiftType.GP: user.gp += gift.quantity; break;
				case GiftType.CP: user.cp += gift.quantity; break;
				case GiftType.CLOVER: user.clover += gift.quantity; break;
				case GiftType.RAID_TICKET: user.numOfRaidTickets += gift.quantity; break;
			}
		}

		// Shows the rewards of a quest series the player has completed and marks it claimed, so the
		// next series shows; the claim itself goes to the server with the quest's own claim.
		public static void ShowReceiveSerialMainquestReward(int seriesId, QuestSeriesRewardStats series, MainQuestData mainQuestData)
		{
			List<GiftInfo> gifts = new List<GiftInfo>();
			if (series.gold > 0) gifts.Add(new GiftInfo(GiftType.GOLD, series.gold));
			if (series.gem > 0) gifts.Add(new GiftInfo(GiftType.GEM, series.gem));
			if (series.heroQuantity > 0) gifts.Add(new GiftInfo(GiftType.HERO, series.heroQuantity, series.heroId.ToString()));
			if (series.itemQuantity > 0) gifts.Add(new GiftInfo(GiftType.ITEM, series.itemQuantity, series.itemId.ToString()));
			if (series.scrollQuantity > 0) gifts.Add(new GiftInfo(GiftType.SCROLL, series.scrollQuantity, series.scrollId.ToString()));
			if (series.randomCouponQuantity > 0) gifts.Add(new GiftInfo(GiftType.RANDOM_COUPON, series.randomCouponQuantity, series.randomCouponId.ToString()));
			if (!mainQuestData.isSerialRewardClaimed(seriesId))
			{
				List<int> claimed = new List<int>(mainQuestData.claimedSerialRewards);
				claimed.Add(seriesId);
				mainQuestData.claimedSerialRewards = claimed.ToArray();
			}
			Service.Get<SignalManager>().showReceiveGiftPopupSignal.Dispatch(gifts);
		}
	}
}
