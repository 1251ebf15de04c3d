/*
 * Confirmation step for scroll summoning. Show stores the scroll data and displays its card; the
 * card view is created on first use and reused afterwards. Yes hides the popup and dispatches the
 * summon request with the scroll's collect ID, while cancel only hides. The mediator in this file
 * closes ScrollSummonInfoPopup when the summoning result signal arrives.
 */
using UnityEngine;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using rot.config;
using rot.main.mediator;
using strange.extensions.mediation.impl;
using Sfs2X.Entities.Data;

	public class ScrollSummonConfirmPopup : BasePopup
	{
		public GameObject container;
		public GameObject btn_cancel;
		
		public GameObject btn_yes;
		
		private ScrollSummonCardView cardView;
		private CombineScrollCollectData scrollCollectData;

		protected override void Awake()
		{
			base.Awake();
			UIEventListener.Get(btn_yes).onClick += Yes;
			UIEventListener.Get(btn_cancel).onClick += Hide;
		}
		
		public void Show(CombineScrollCollectData combineScrollCollectData)
		{
			NGUITools.SetActive(gameObject, true);
			scrollCollectData = combineScrollCollectData;
			if(cardView == null){
				cardView = InventoryTools.InstantiateItem<ScrollSummonCardView>(container);
			}
			// The card is refreshed by the scroll's ID on every Show, even when the view is
			// reused.
			cardView.Show(combineScrollCollectData.ID);
		}
		
		private void Hide(GameObject o)
		{
			Hide();
		}

		protected override MethodClickAndroidBack MethodClickAndroidBack(){
			return global::MethodClickAndroidBack.Close;
		}
		
		private void Yes(GameObject o)
		{
			Hide();
			// Uses the data stored by the latest Show; the popup hides before the request is
			// dispatched.
			Service.Get<SignalManager>().sendScrollSummoningSignal.Dispatch(scrollCollectData.collectID);
		}
	}

	public class ScrollSummonInfoMediator : Mediator {
		
		[Inject]
		public ScrollSummonInfoPopup view {
			get;
			set;
		}
		
		[Inject]
		public OnScrollSummoningSignal onScrollSummoningSignal {
			get;
			set;
		}
		
		public override void OnRegister() {
			onScrollSummoningSignal.AddListener(Hide);
		}
		
		public override void OnRemove() {
			onScrollSummoningSignal.RemoveListener(Hide);
		}
		
		/// <summary>
		/// Destroying the object also unsubscribes, so a destroyed view is never asked to hide.
		/// </summary>
		void OnDestroy() {
			OnRemove();
		}
		
		private void Hide(ISFSObject obj)
		{
			view.Hide();
		}
	}
