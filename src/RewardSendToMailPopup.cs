/*
 * Popup listing gifts sent to mail. Show fills one child ReciveGiftItemView per gift and hides the
 * spare views. Closing by button or Android back runs the onClose callback passed to the latest
 * Show.
 */
using System.Collections.Generic;
using System;
using rot.main.view;
using UnityEngine;

	public class RewardSendToMailPopup : BasePopup {
		public GameObject btn_close;

		private ReciveGiftItemView[] itemViews;

        private EventDelegate onClose;

	
		protected override void Awake(){
			base.Awake();
			// Includes inactive children so views hidden by an earlier Show are still found.
			itemViews = GetComponentsInChildren<ReciveGiftItemView>(true);
			UIEventListener.Get(btn_close).onClick += Hide; 
		}

		public void Show(List<GiftInfo> gift, EventDelegate onClose)
		{
			NGUITools.SetActiveSelf(gameObject, true);
            this.onClose = onClose;
			// Gifts beyond the number of child views are not shown.
			for(int i = 0; i < itemViews.Length; i++){
				if(i < gift.Count) 
				{
					itemViews[i].Show(gift[i]);
				}
				else
				{
					itemViews[i].Hide();
				}
			}
			Utils.CheckAndLoadAllAtlasInObject(gameObject);
		}
		
		public void Hide(GameObject o)
		{
			Hide();
            // Runs the callback stored by the latest Show after the popup hides.
            onClose.Execute();
		}

		protected override bool AutoInitAtlas()
		{
			return false;
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Close;
		}

		protected override void OnAndroidBack()
		{
			base.OnAndroidBack ();
			Hide (null);
		}
	}
