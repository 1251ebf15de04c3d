/*
 * Plays a first-clear reward animation and sets one icon by the reward's type string, loading the
 * icon atlas from Resources first. Coupons, heroes and equipment get their sprite through config
 * lookups and Utils. Gold, gem and clover use fixed sprite names. MakePerfect then fits the sprite
 * within 40 units.
 */
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.config;
using rot.main.view;

	public class ScenarioFirstTimeRewardView : MonoBehaviour  {

		private const int SIZE = 40;

		public UISprite sp_icon;

		public void Show(DungeonCompletionRewardInfo gift)
		{
			NGUITools.SetActiveSelf(gameObject, true);
			animation.Play("ScenarioFirstTimeReward");
			UIAtlas uIAtlas = Resources.Load<GameObject>("Atlases/Icon/iconAtlas1").GetComponent<UIAtlas>();
			sp_icon.atlas = uIAtlas;
			// Type strings outside these cases keep the previous sprite name, now on the newly
			// loaded atlas.
			switch(gift.type)
			{
				case "Gold":
					sp_icon.spriteName = "packgold2";
					break;
				case "Gem":
					sp_icon.spriteName = "packgem2";
					break;
				case "RandomCoupon":
					RandomCouponConfig configRandomCoupon = Service.Get<ConfigManager> ().GetRandomCouponConfig ();
					CouponInfo info = configRandomCoupon.GetCouponInfoById(gift.configId);
					sp_icon.spriteName = Utils.GetCouponIcon(info, sp_icon);
					break;
				case "Clover":
					sp_icon.spriteName = "clover";
					break;
				case "Hero":
					HeroAdvanceStats heroConfig = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (gift.configId);
					sp_icon.spriteName = Utils.GetHeroIcon(heroConfig, sp_icon);
					break;
				case "Equipment":
					// Wrapped in EquipmentData only to read back the config ID for the icon
					// lookup.
					EquipmentData data = new EquipmentData(gift.configId, 0, 0);
					sp_icon.spriteName = Utils.GetEquipmentIcon(data.GetConfigId(), sp_icon);
					break;
			}
			MakePerfect();
			Utils.CheckAndLoadAllAtlasInObject(gameObject);
		}

		public void Hide()
		{
			NGUITools.SetActiveSelf(gameObject, false);
		}

		/// <summary>
		/// Resizes to native pixels, then scales to width 40 keeping aspect; if that pushes the
		/// height past 40, it rescales by height instead. Example: native 80x120 becomes 40x60, and
		/// since 60 exceeds 40, about 27x40.
		/// </summary>
		private void MakePerfect()
		{
			sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
			sp_icon.MakePixelPerfect();
			sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			sp_icon.width = SIZE;
			if(sp_icon.height > SIZE)
			{
				sp_icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
				sp_icon.height = SIZE;
			}
		}
	}
