/*
 * Connects shop signals to the draw shop bought popup. A card-open signal refreshes the popup, a
 * high-grade draw signal triggers its high-grade handling, and any buy status reply hides it.
 * Listeners are added in OnRegister and removed in OnRemove, which OnDestroy also calls.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.shopsignals;

namespace rot.main.mediator
{
	public class DrawShopBoughtMediator : Mediator
	{
	    [Inject]
		public DrawShopBoughtPopup view{get;set;}
		[Inject]
		public OnOpenDrawShopCardSignal onOpenSignal{get;set;}
		[Inject]
		public OnDrawHighGradeCardSignal onHighGradeSignal{get;set;}		
		[Inject]
		public OnBuyItemStatusSignal onBuyItemStatusSignal{get;set;}
	
		public override void OnRegister ()
		{
			onOpenSignal.AddListener (OnOpenCard);
			onHighGradeSignal.AddListener (DrawHighGrade);
			onBuyItemStatusSignal.AddListener (OnBuyItemStatus);
		}

		public override void OnRemove ()
		{			
			onOpenSignal.RemoveListener (OnOpenCard);
			onHighGradeSignal.RemoveListener (DrawHighGrade);
			onBuyItemStatusSignal.RemoveListener (OnBuyItemStatus);
		}

		void OnDestroy ()
		{
			OnRemove ();
		}
	
		void OnOpenCard ()
		{
			view.Refresh ();
		}
	
		void DrawHighGrade ()
		{
			view.OnDrawHighGradeCard ();
		}
	
		void OnBuyItemStatus (rot.net.model.recv.RecNotifyApiStatus rec)
		{
			view.Hide ();
		}		
	}
}
