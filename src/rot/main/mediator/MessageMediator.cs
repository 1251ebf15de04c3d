/*
 * Connects MessagePopup to app signals through a strange mediator. OnRegister subscribes to the
 * remove, stop and failure signals and to the collect-all and tab buttons, forwarding each to a
 * view method, and OnRemove drops the same listeners.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.view;
using rot.main.telvodexager;
using rot.main.signals;
using rot.net.model;

namespace rot.main.mediator {
	public class MessageMediator : Mediator {

		[Inject] public MessagePopup view { get; set; }
		[Inject] public OnRemoveMessageSignal removeSignal { get; set; }
		[Inject] public OnStopReadMessageSignal stopSignal { get; set; }
		[Inject] public OnReadMessageFailSignal failSignal { get; set; }
		[Inject] public ShowCollectGiftPopupSignal collectPopupSignal { get; set; }

		public override void OnRegister() {
			removeSignal.AddListener(RemoveMessage);
			stopSignal.AddListener(StopCollect);
			failSignal.AddListener(OnFail);

			view.collectAllBtn.clickSignal.AddListener(CollectAll);
			for(int i = 0; i < view.tabs.Length; i++) {
				// Every tab shares one handler; the clicked tab's type arrives as the signal
				// argument.
				view.tabs[i].clickSignal.AddListener(SelectTab);
			}
		}

		public override void OnRemove() {
			removeSignal.RemoveListener(RemoveMessage);
			stopSignal.RemoveListener(StopCollect);
			failSignal.RemoveListener(OnFail);

			view.collectAllBtn.clickSignal.RemoveListener(CollectAll);
			for(int i = 0; i < view.tabs.Length; i++) {
				view.tabs[i].clickSignal.RemoveListener(SelectTab);
			}
		}

		void OnDestroy() {
			// Unity's destroy callback also drops the listeners, so they go away when the object
			// is destroyed.
			OnRemove();
		}

		void CollectAll() {
			view.CollectAll();
		}

		void StopCollect() {
		}

		void SelectTab(MessageTabType tabType) {
			view.SetCurrentTab(tabType);
		}

		void RemoveMessage(rot.net.model.ItemInfo gift) {
			view.OnRemoveMessage(gift);
		}

		void OnFail(string error) {
			view.OnFailMessage(error);
		}
	}
}
