/*
 * Connects InventorySortingPanelView to app signals. Custom sort requests and tab changes go
 * straight to the view. A resort request or a cancelled multi-sell shows the panel again and
 * sorts. Starting a multi-sell hides it. OnRemove drops the same five listeners that OnRegister
 * adds, and OnDestroy calls it as well.
 */
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.sort;
using strange.extensions.mediation.impl;
using System;
using UnityEngine;
using rot.main.views.collect;

namespace rot.main.sort
{
	public class InventorySortingPanelMediator : Mediator
	{
		[Inject]
		public ChangeInventorySortingTabsignal changeInventorySortingTabsignal { get; set; }
		[Inject]
		public InventorySortingPanelView view { get; set; }
		[Inject]
		public ReSortInventorySignal reSortInventorySignal { get; set; }
		[Inject]
		public SorInventoryWithCustomRule sortInventoryWithCustomRule { get; set; }
		[Inject]
		public StartMultiSellSignal StartMultiSellSignal { get; set; }
		[Inject]
		public CancelMultiSellSignal cancelMultiSellSignal { get; set; }

		public override void OnRegister()
		{
			sortInventoryWithCustomRule.AddListener(view.SortWithCustomRequire);
			changeInventorySortingTabsignal.AddListener(view.OnChangeTab);
			reSortInventorySignal.AddListener(Resort);
			StartMultiSellSignal.AddListener(Hide);
			cancelMultiSellSignal.AddListener(Resort);
		}

		public override void OnRemove()
		{
			sortInventoryWithCustomRule.RemoveListener(view.SortWithCustomRequire);
			changeInventorySortingTabsignal.RemoveListener(view.OnChangeTab);
			reSortInventorySignal.RemoveListener(Resort);
			cancelMultiSellSignal.RemoveListener(Resort);
			StartMultiSellSignal.RemoveListener(Hide);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void Resort()
		{
			// Unity's overloaded check is false once this object is destroyed, so a late signal
			// does nothing.
			if (!this)
			{
				return;
			}
			
			NGUITools.SetActive(gameObject, true);

			// The panel can still count as inactive here when a parent is inactive, and then no
			// sort is dispatched.
			if (NGUITools.GetActive(gameObject))
			{
				view.Sort();
			}
		}

		/// <summary>
		/// The collect type is only taken to match the signal's signature.
		/// </summary>
		void Hide(CollectType collectType)
		{
			view.Hide();
		}
	}
}
