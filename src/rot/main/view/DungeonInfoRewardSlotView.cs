/*
 * Shows one reward in a dungeon-info slot: an icon, a star grade and a name label chosen by item
 * type. Clicking a hero, equipment or gem reward opens the matching info popup. Slots are reused,
 * so Show resets the shared sprites first and then overrides them per type. The reward is stored
 * in data for GetData and ShowInfo.
 */
using System;
using UnityEngine;
using Core = drataTo.Utils.Core;
using rot.config;
using rot.net;
using rot.net.model;
using rot.main.telvodexager;
using strange.extensions.mediation.impl;

namespace rot.main.view
{
	public class DungeonInfoRewardSlotView : View
	{
		public UISprite icon;
		public UISprite star;
		public UILabel lb_name;
		public UISprite bg;
		public UISprite border;
		private UISprite sp_random;
		private RewardInfo data;

		protected override void Awake ()
		{
			base.Awake ();
			UIEventListener.Get (gameObject).onClick += ShowInfo;
		}

		/// <summary>
		/// Created on the first Show only. It sits one depth above the icon, 8 units up, and is 30
		/// wide with its aspect kept.
		/// </summary>
		private void InitRandom ()
		{
			if (sp_random == null) {
				sp_random = NGUITools.AddSprite (icon.gameObject, Utils.GetTeamUIAtlas (), "random");
				sp_random.depth = icon.depth + 1;
				sp_random.transform.localPosition = new Vector3 (0, 8, 0);
				sp_random.MakePixelPerfect ();
				sp_random.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
				sp_random.width = 30;
			}
		}

		public void Show (RewardInfo rInfo)
		{
			gameObject.SetActive (true);
			// The reward value is the default grade; types that look up config replace it.
			int grade = rInfo.value;
			string name = String.Empty;

			InitRandom ();
			// These defaults undo a previous Show, because the Scroll case blanks the border and
			// background and hides the name, and the random case swaps the star for the random
			// badge.
			Utils.SetSpriteName (border, "slot-reward");
			Utils.SetSpriteName (bg, "slot-character");
			NGUITools.SetActiveSelf (star.gameObject, true);
			NGUITools.SetActiveSelf (sp_random.gameObject, false);
			NGUITools.SetActiveSelf (lb_name.gameObject, true);
		
			switch (rInfo.GetItemInfoType ()) {
			case ItemInfo.Type.Equipment:
				EquipmentData equipmentData = new EquipmentData (rInfo.value, 0, 0);
				icon.spriteName = Utils.GetEquipmentIcon (equipmentData.GetConfigId (), icon);
				grade = equipmentData.GetGrade ();
				break;

			case ItemInfo.Type.RandomEquipment:
				EquipmentRewardInfo er = rInfo as EquipmentRewardInfo;
				// Equal bounds show a single grade, such as 3 followed by the star icon text;
				// otherwise a range such as 3★~5★ is shown.
				if (er.gradeArray [0] == er.gradeArray [1]) {
					name = er.gradeArray [0] + LocalizationText.ICON_STAR;
				} else {
					name = er.gradeArray [0] + LocalizationText.ICON_STAR + "~" + er.gradeArray [1] + LocalizationText.ICON_STAR;
				}

				icon.atlas = Utils.GetTeamUIAtlas ();
				// Weapon and Accessory have their own icons; any other equipment type uses
				// "armor".
				string iconName = er.equipmentType == rot.net.EquipmentType.Weapon ? "weapon" : (er.equipmentType == rot.net.EquipmentType.Accessory ? "accessory" : "armor");

				icon.spriteName = iconName;

				NGUITools.SetActiveSelf (sp_random.gameObject, true);
				NGUITools.SetActiveSelf (star.gameObject, false);
				break;
			
			case ItemInfo.Type.Hero:
				HeroAdvanceStats advanceStats = Core.Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (rInfo.value);
				grade = advanceStats.grade;
				icon.spriteName = Utils.GetHeroIcon (advanceStats, icon);
				break;
			
			case ItemInfo.Type.Scroll:
				// Grade 0 is passed to GetStarIcon for scrolls.
				grade = 0;
				Utils.SetSpriteName (border, String.Empty);
				Utils.SetSpriteName (bg, String.Empty);
				icon.spriteName = Utils.GetScrollIcon (rInfo.value, icon);
				name = String.Empty;
				NGUITools.SetActiveSelf (lb_name.gameObject, false);
				break;

			case ItemInfo.Type.SocketGem:
				GemStats gemInfo = Core.Service.Get<ConfigManager> ().GetGemConfig ().GetGemStats (rInfo.value);
				icon.spriteName = Utils.GetSocketGemIcon (gemInfo, icon);
				grade = gemInfo.grade;
				break;
			}

			star.spriteName = Utils.GetStarIcon (grade);
			star.MakePixelPerfect ();
			if (lb_name) {
				lb_name.text = name;
			}
			data = rInfo;
		}

		public void Hide ()
		{
			gameObject.SetActive (false);
		}

		/// <summary>
		/// Returns null for anything but a hero; a hero reward is reported at a fixed level of 30.
		/// </summary>
		public HeroCollectData GetData ()
		{
			if (data.GetItemInfoType () != ItemInfo.Type.Hero)
				return null;

			return new HeroCollectData () { ID = data.value, lv = 30 };
		}

		/// <summary>
		/// Clicks on reward types other than these three do nothing.
		/// </summary>
		private void ShowInfo (GameObject o)
		{
			switch (data.GetItemInfoType ()) {
			case ItemInfo.Type.Hero:
				HeroCollectData heroData = new HeroCollectData ();
				heroData.ID = data.value;
				Core.Service.Get<SignalManager> ().showDungeonHeroInfoPopupSignal.Dispatch (heroData, false);
				break;

			case ItemInfo.Type.Equipment:
				EquipmentCollectData equipmentData = new EquipmentCollectData ();
				equipmentData.SetCustomConfigId (data.value);
				Core.Service.Get<SignalManager> ().showEquipmentInfoPopupSignal.Dispatch (equipmentData);
				break;

			case ItemInfo.Type.SocketGem:
				GemCollectData gemData = new GemCollectData ();
				gemData.ID = data.value;
				Core.Service.Get<SignalManager> ().showSocketGemInfoPopupSignal.Dispatch (gemData);
				break;
			}
		}
	}
}
