/*
 * Wires the loading screen view to the level-loading signals. Progress increments go to
 * AddProgress and completion goes to Complete; asset names and connection-lost errors go straight
 * to the view. OnRegister subscribes first and then calls view.Init, which starts the load.
 * OnRemove unsubscribes every listener, and OnDestroy calls it as well.
 */
using rot.main.telvodexager;
using rot.main.signals;
using rot.main.view;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.mediator {
	public class LoadingScreenMediator : Mediator {

		[Inject]
		public LoadingScreenView view { get; set; }

		[Inject]
		public LoadLevelCompletedSignal completedSignal { get; set; }

		[Inject]
		public LoadLevelUpdateProgressSignal updateSignal { get; set; }

		[Inject]
		public LoadLevelAssetNameSignal loadLevelAssetNameSignal { get; set; }

		[Inject]
		public SaveConnectionLostParameterSignal saveConnectionLostParameterSignal { get; set; }

		public override void OnRegister() {
			completedSignal.AddListener(Complete);
			updateSignal.AddListener(UpdateProgress);
			loadLevelAssetNameSignal.AddListener(view.LoadAssetName);
			saveConnectionLostParameterSignal.AddListener(view.OnConnectionLost);
			view.Init();
		}

		public override void OnRemove() {
			completedSignal.RemoveListener(Complete);
			updateSignal.RemoveListener(UpdateProgress);
			loadLevelAssetNameSignal.RemoveListener(view.LoadAssetName);
			saveConnectionLostParameterSignal.RemoveListener(view.OnConnectionLost);
		}

		private void OnDestroy() {
			OnRemove();
		}

		private void Complete() {
			view.Complete();
		}

		/// <summary>
		/// The value is an increment, not an absolute progress; the view adds it and clamps the
		/// total at 1.
		/// </summary>
		private void UpdateProgress(float value) {
			view.AddProgress(value);
		}

	}

}
