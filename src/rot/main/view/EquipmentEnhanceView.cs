/*
 * Drives the enhance screen for the main equipment held by EquipmentTelvoDexager. One frame after
 * enable it loads that equipment, fills in its name, type and using hero, then calls UpdateInfo.
 * UpdateInfo redraws the stats, levels and gem sockets and resets the enhance materials. During an
 * enhance, OnEnhanceSuccess reports progress and sets the disabled button look, and OnCompleted
 * redraws and restores it. previousEquipmentData keeps the data from the last redraw so the
 * property rows can compare old and new values.
 */
using System.Collections;
using UnityEngine;

using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.signals;

namespace rot.main.view
{
	/// <summary>
	/// Enhance screen for the equipment currently set as main in EquipmentTelvoDexager; it shows
	/// current stats, the previous stats and a preview of the next enhance level.
	/// </summary>
	public class EquipmentEnhanceView:strange.extensions.mediation.impl.View
	{
		public UILabel lb_name;
		public UILabel lb_type;
		public UILabel lb_preEnhance;
		public UILabel lb_postEnhance;
		public UILabel lb_chance;

		public UITable table;

		public EnhanceGoldView enhanceGoldView;

		public NewEquipmentView equipmentView;
		public HeroAvatarView heroAvatarView;
		public UIProgressBar progressBar;

		public GameObject btn_enhance;
		public GameObject btn_close;
		public GameObject btn_enhanceMax;

		public GameObject wg_heroUse;
		public GameObject[] gemSocket;
		public GameObject propertyContainer;
		public GameObject refreshObj;
		public GameObject maxObj;
		public GameObject objGainNewStat;

		private EquipmentCollectData equipmentCollectData;
		/// <summary>
		/// Set to the current data on load and after each UpdateInfo, so the previous column
		/// reflects the last redraw.
		/// </summary>
		private EquipmentData previousEquipmentData;

		private EquipmentEnhancePropertyView[] propertyViews;

		protected override void Awake ()
		{
			base.Awake ();

			UIEventListener.Get (btn_close).onClick += Close;
			UIEventListener.Get (btn_enhanceMax).onClick += EnhanceMax;
			UIEventListener.Get (refreshObj).onClick += ClickRefresh;

			// Found once; the number of rows, not the number of stats, drives the loop in
			// ShowStats.
			propertyViews = propertyContainer.GetComponentsInChildren<EquipmentEnhancePropertyView> (true);
		}

		void OnEnable()
		{
			RotCoroutiner.StartCoroutine (Delay ());
		}

		private IEnumerator Delay()
		{
			yield return null; // yield return for ui to be updated properly
			if (NGUITools.GetActive (gameObject))
			{
				var userCollectData = Service.Get<UserCollectData> ();
				var equipmentTelvoDexager = Service.Get<EquipmentTelvoDexager> ();
				equipmentCollectData = userCollectData.GetEquipmentCollectData (equipmentTelvoDexager.GetEquipmentMain ());
				var equipmentData = equipmentCollectData.GetEquipmentData ();
				previousEquipmentData = equipmentData;

				lb_name.text = Utils.GetEquipmentName (equipmentData.GetConfigId ());
				lb_type.text = Utils.GetEquipmentType (equipmentData.GetConfigId ());

				// A hero-use value of -1 means no hero uses this equipment, and the hero widget is
				// hidden.
				var hasUser = equipmentCollectData.GetCurrentHeroUse () != -1;
				NGUITools.SetActive (wg_heroUse, hasUser);
				if (hasUser)
				{
					var heroCollectData = userCollectData.GetHeroCollectData (equipmentCollectData.GetCurrentHeroUse ());
					heroAvatarView.Show (heroCollectData.ID);
				}

				UpdateInfo ();

				ActivateEnhance (true);

				Service.Get<SignalManager> ().resetEnhanceMaterialSignal.Dispatch ();
			}
		}

		public void UpdateInfo ()
		{
			Service.Get<SignalManager> ().resetEnhanceMaterialSignal.Dispatch ();

			var equipmentData = equipmentCollectData.GetEquipmentData ();
			// Preview of the same config one enhance level higher, with id -1, used for next-level
			// stats and the new sub stat check; e.g. enhanceLv 3 previews level 4.
			var showData = new EquipmentData (equipmentData.GetConfigId (), -1, equipmentData.enhanceLv + 1);
			equipmentView.Show (equipmentData);
			CheckMaxLevel ();
			ShowRate ();
			ShowNewSubStats (showData);
			// show stats
			ShowStats (EquipmentTools.GetStats (equipmentData), EquipmentTools.GetStats (previousEquipmentData),
			          EquipmentTools.GetStats (showData));
			// Must come after ShowStats so this redraw is compared against the previous one and
			// not against itself.
			previousEquipmentData = equipmentData;

			// show gem
			for (int i = 0; i < gemSocket.Length; i++)
			{
				// Each socket shows or hides according to its own index.
				NGUITools.SetActive (gemSocket [i], equipmentCollectData.HasSocket (i));
			}
		}

		public void CheckMaxLevel ()
		{
			var isMaxLevel = Service.Get<EquipmentTelvoDexager> ().IsMaxEnchantLevel ();
			var canRankUp = Service.Get<EquipmentTelvoDexager> ().CanRankUp ();
			// At max enchant level the gold view, progress bar and stat table hide, and the max
			// button and max marker show.
			NGUITools.SetActive (enhanceGoldView.gameObject, !isMaxLevel);
			NGUITools.SetActive (btn_enhanceMax, isMaxLevel);
			NGUITools.SetActive (progressBar.gameObject, !isMaxLevel);
			NGUITools.SetActiveSelf (maxObj, isMaxLevel);
			NGUITools.SetActiveSelf (table.gameObject, !isMaxLevel);
		}

		/// <summary>
		/// Sets the disabled button look until OnCompleted restores it.
		/// </summary>
		public void OnEnhanceSuccess (OnEnhanceResponseParameters param)
		{
			Service.Get<SignalManager> ().onEnhanceProgressActivatedSignal.Dispatch (param.success);
			ActivateEnhance (false);
		}

		public void OnCompleted ()
		{
			UpdateInfo ();
			ActivateEnhance (true);
		}

		private void Close (GameObject o)
		{
			Service.Get<SignalManager> ().changeEquipmentInventoryStateSignal.Dispatch (EquipmentInventoryState.EQUIP);
		}

		private void EnhanceMax (GameObject o)
		{
			Service.Get<SignalManager> ().showWarningPopupSignal.Dispatch (LocalizationText.EQUIPMENT_ENHANCE_MAX_WARNING);
		}

		private void ClickRefresh (GameObject o)
		{
			ActivateEnhance (true);
			UpdateInfo ();
		}

		private void ShowStats (EquipmentPropertyInfo[] propertyInfos, EquipmentPropertyInfo[] prePropertyInfos,
		                       EquipmentPropertyInfo[] futurePropertyInfos)
		{
			// Row 0 shows the next-level value against the current one. The other rows show
			// current against previous, or null when there is no previous entry at that index.
			// Rows past the stat count are cleared; e.g. with 3 stats and 5 rows, rows 3 and 4 get
			// nulls.
			for (int i = 0; i < propertyViews.Length; i++)
			{
				if (i < propertyInfos.Length)
				{
					if (i == 0)
					{
						propertyViews [i].SetPropertyEnhance (futurePropertyInfos [i], propertyInfos [i], true);
					}
					else
					{
						propertyViews [i].SetPropertyEnhance (propertyInfos [i],
                                                             prePropertyInfos != null && i < prePropertyInfos.Length? prePropertyInfos [i] : null, false);
					}
				}
				else
				{
					propertyViews [i].SetPropertyEnhance (null, null, true);
				}
			}
		}

		private void ShowRate ()
		{
			var enhanceConfig = Service.Get<ConfigManager> ().GetEquipmentEnhanceConfig ();
			var data = enhanceConfig.GetEquipmentEnhanceStats (equipmentCollectData.enhanceLv, equipmentCollectData.GetEquipmentData ().GetGrade ());

			// With no stats entry for this level and grade, the level labels keep their old text.
			if (data == null)
			{
				return;
			}

			// For example, enhance level 5 shows "+5" and "+6".
			lb_preEnhance.text = "+" + equipmentCollectData.enhanceLv;
			lb_postEnhance.text = "+" + (equipmentCollectData.enhanceLv + 1);
		}

		private void ShowNewSubStats (EquipmentData eData)
		{
			bool show = false;
			if (eData != null)
			{
				// The new-stat marker shows when at least one sub stat is gained at the preview
				// level.
				int numNewStats = Service.Get<EquipmentTelvoDexager> ().GetGainNewSubStatQuantity (eData.enhanceLv, eData.GetGrade ());
				show = numNewStats > 0;
			}

			NGUITools.SetActive (objGainNewStat, show);
		}

		private void ActivateEnhance (bool value)
		{
			// The refresh button is hidden on every call; value only switches the enhance button
			// sprite between active and disabled.
			NGUITools.SetActiveSelf (refreshObj, false);
			btn_enhance.GetComponent <UISprite> ().spriteName = value ? "btn_3_active" : "btn_3_disable";
		}
	}
}
