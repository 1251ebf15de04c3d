/*
 * Lays out the Halloween shop items in a UITable and runs their buy confirmation dialog. Show
 * grows the table with item prefabs as needed, hides every HalloweenItemView, shows one view per
 * product and repositions the table. ShowCheckPopup receives an item view, remembers it and draws
 * its item by data name in the dialog. The confirm button calls Buy on that view and closes the
 * dialog. UpdateData asks every item view, active or not, to refresh.
 */
using Sfs2X.Entities.Data;
using strange.extensions.signal.impl;
using System;
using System.Collections.Generic;
using UnityEngine;
using rot.config;
using drataTo.Utils.Core;

namespace rot.main.view
{
	public class HalloweenShopContainer : MonoBehaviour
	{
		#region Variables
		
		public UITable table;
		static Dictionary<string, int> avt;
		
		public GameObject confirmPopup;
		public UISprite icon;
		public UISprite star;
		public GameObject starBG;
		public GameObject confirm_btn;
		public GameObject cancel_btn;
		
		HalloweenItemView view;
		public UILabel itemName;
	
		#endregion
		
		#region Monobehavior Functions
		
		void Start()
		{
			UIEventListener.Get(cancel_btn).onClick += ClosePopup;
			UIEventListener.Get(confirm_btn).onClick += OkOnclick;
		}

		#endregion
		
		#region Public Functions

		public void Show (ShopItemProductInfo[] itemInfos, Signal<ISFSObject> signal)
		{
			// Children are only ever added, so views left over from a longer earlier list stay in
			// the table, hidden.
			if (table.gameObject.transform.childCount < itemInfos.Length)
			{
				var prefab = Resources.Load<GameObject>("GUIPrefabs/Shop/HalloweenShopItem");
				var numberDifference = itemInfos.Length - table.gameObject.transform.childCount;
				for (int i = 0; i < numberDifference; ++i)
				{
					NGUITools.AddChild(table.gameObject, prefab);
				}
			}
			
			// Passing true includes inactive children, so views hidden in an earlier Show are
			// reused.
			var itemsView = table.GetComponentsInChildren<HalloweenItemView>(true);
			for (int i = 0; i < itemsView.Length; ++i)
			{
				itemsView[i].container = this;
				// Every view is hidden first. Only the first Math.Min(views, items) are shown
				// again below.
				NGUITools.SetActive(itemsView[i].gameObject, false);
			}
			
			var lenght = Math.Min(itemsView.Length, itemInfos.Length);
			for (var i = 0; i < lenght; ++i)
			{
				var cardData = itemInfos[i];
				itemsView[i].Show(cardData, signal); 
			}
			
			table.Reposition();
		}
		
		public void UpdateData()
		{
			var itemsView = table.GetComponentsInChildren<HalloweenItemView>(true);
			
			for (var i = 0; i < itemsView.Length; ++i)
			{
				itemsView[i].RefreshItem();
			}
		}
		
		#endregion
		
		#region Popup
		
		/// <summary>
		/// The stored view tells OkOnclick which item to buy. Each call replaces it.
		/// </summary>
		public void ShowCheckPopup(HalloweenItemView view)
		{
			this.view = view;
			confirmPopup.SetActive(true);
			var data = view.data;
			// A name other than these four leaves the previous icon, label and star state in
			// place.
			switch (data.name)
			{
				case "Hero":
					var hero = new HeroData(data.configId, 1);
					itemName.text = Utils.GetHeroFullName(hero.HeroAdvanceStats);
					icon.spriteName = Utils.GetHeroIcon(hero.HeroAdvanceStats, icon);
					star.spriteName = Utils.GetStarIcon(hero.grade);
					star.MakePixelPerfect();
					starBG.SetActive(true);
					break;
				case "Scroll":
					// Produces a label such as "<scroll name> x5" for a quantity of 5.
					itemName.text = Utils.GetScrollFullName(data.configId) + " x" +  data.quantity;
					icon.spriteName = Utils.GetScrollIcon(data.configId, icon);
					starBG.SetActive(false);
					break;
				case "RaidTicket":
					icon.spriteName = Utils.GetRaidTicketIcon(icon);
					itemName.text = LocalizationText.RAID_TICKET + " x" +  data.quantity;
					starBG.SetActive(false);
					break;
				case "RandomCoupon":
					
					var config = Service.Get<ConfigManager>().GetRandomCouponConfig();
					var couponInfo = config.GetCouponInfoById(data.configId);
					itemName.text = Localization.Get(couponInfo.explain);
					icon.spriteName = Utils.GetCouponIcon(couponInfo, icon);
					starBG.SetActive(false);
					break;
			}
		}

		public void OkOnclick(GameObject o)
		{
			// Uses the view stored by ShowCheckPopup, so the dialog must have been opened through
			// it.
			view.Buy();
			ClosePopup(gameObject);
		}
		public void ClosePopup(GameObject o)
		{
			confirmPopup.SetActive(false);
		}

		#endregion
	}
}
