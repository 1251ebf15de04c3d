/*
 * Hero version of DrawShopAdView. It supplies the preview hero ids from the shop chest config, the
 * banner texture chosen by UI language and the effect paths, and it renders each previewed hero.
 * Show builds a HeroData with its skills raised to their maximum levels and sets the name and
 * stars. It then loads a model into the first hero info model root and fills the overview panel
 * created in Awake. Clear calls the base Clear and then empties that same model root.
 */
using rot.config;
using rot.net.model;
using System;
using System.Collections .Generic ;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
	public class HeroDrawShopAdView : DrawShopAdView
	{
		#region Variables
		
		public GameObject modelContainer;
		public UIWidget overviewWidget;

		private HeroInfoOverviewContainer overviewContainer;

		#endregion
		
		#region Monobehavior Functions
		
		protected override void Awake ()
		{
			base.Awake ();

			// Created once here, then reused by Show for every previewed id.
			overviewContainer = Utils.InstantiateHeroInfoOverviewContainer (overviewWidget);
		}

		#endregion
		
		#region Abstract Functions

		protected override int[] GetPreviewIDs ()
		{
			var chestSecondInfo = Service.Get<ConfigManager>().GetShopChestSecondConfig().GetPreviewInfoByType(ItemInfo.Type.Hero);
			
			return chestSecondInfo.configIds;
		}
		
		protected override void Show (int id)
		{	
			var hero = new HeroData (id, 30, 7 , new List<EquipmentData>());
			// The active, passive and third primary skills are each set to their maximum level
			// before the overview reads them.
			hero.ActiveSkillLevel = hero.HeroActiveSkill.MaxLevel();
			hero.PassiveSkillLevel = hero.HeroPassiveSkill.MaxLevel();
			hero.PrimarySkillLevel = hero.HeroPrimarySkill3.MaxLevel();

			lb_Name.text = Utils.GetHeroFullName(hero);
			sp_Star.spriteName = Utils.GetHeroStarSpriteName(hero);
			sp_Star.MakePixelPerfect ();
			// The model goes to root index 0. Clear empties the same index, so the two must match.
			Utils.LoadModelReview (
				hero, 
				modelContainer, 
				Service.Get<GameStaticData>().GetHeroInfoModelRoot() [0],
				new ModelPreviewCollider (),
				0.75f);

			overviewContainer.Init (hero, overviewWidget, false);
		}

		protected override string GetBannerPath ()
		{
            LanguageType type = Utils.GetCurrentLanguageType();
            // Languages without a dedicated case, and English itself, use the English banner.
            switch (type)
            {
                case LanguageType.English:
                    return RotTextureTools.BANNER_HERO_DRAW_SHOP;
                case LanguageType.SimplifiedChinese:
                    return RotTextureTools.BANNER_HERO_DRAW_SHOP_SC;
                case LanguageType.TraditionalChinese:
                    return RotTextureTools.BANNER_HERO_DRAW_SHOP_TC;
                case LanguageType.Thailand:
                    return RotTextureTools.BANNER_HERO_DRAW_SHOP_TH;
            }

            return RotTextureTools.BANNER_HERO_DRAW_SHOP;
		}

		protected override string GetBannerFxPath ()
		{
			return "Effect/Effect_UI/Misc/ShopFx/Item_Fx/item_cardShineFx";
		}

		protected override string GetPreviewFxPath ()
		{
			return "Effect/Effect_UI/Misc/ShopFx/Hero_Fx/hero_shine2";
		}

		protected override void Clear ()
		{
			base.Clear ();
			Utils.ClearModel(Service.Get<GameStaticData>().GetHeroInfoModelRoot() [0]);
		}

		#endregion
	}
}
