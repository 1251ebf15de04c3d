/*
 * Loading screen that shows a random background, loads the target scene asynchronously and reports
 * progress. Init resets state and starts LoadLevel, which keeps the screen alive across the scene
 * change and adds up to 40% from async progress. Further increments arrive through AddProgress;
 * Complete sets 100% and destroys the screen. A connection-lost error recorded earlier blocks
 * Complete, and its popup is shown once the scene has loaded. The popup's callback tears the
 * screen down and loads the sign-in scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using UnityEngine;

namespace rot.main.view {

	public class LoadingScreenView : strange.extensions.mediation.impl.View {

		public UIProgressBar progressBar;

		public UILabel label;

		public UILabel assetName;

		public UITexture bg;

		public Texture defaultTexture;

		private List<Texture> images;

		private ErrorPopupParameter connectionLostParameter;

		private float curProgress;

		private bool completeLoadScene;

		private EventDelegate onCompleteLoadScene;

		private void Awake() {
			images = new List<Texture>();
			images.Add(defaultTexture);
			// The default texture always stays at index 0. Config textures are appended from the
			// callback, and only when they are non-null.
			if (!Service.Get<GameStaticData>().isFirstTimeIsInitAssets) {
				List<LoadingScreenItemData> listscreen = GetListScreen();
				for (int i = 0; i < listscreen.Count; i++) {
					RotTextureTools.OnGetTextureSuccess text = delegate(Texture texture) {
						if (texture != null) {
							images.Add(texture);
						}
					};
					Service.Get<RotTextureTools>().GetTexture(listscreen[i].texturePath, text, null);
				}
			}
		}

		private List<LoadingScreenItemData> GetListScreen() {
			ConfigManager configManager = Service.Get<ConfigManager>();
			List<LoadingScreenItemData> list = new List<LoadingScreenItemData>();
			// Without a ConfigManager the list is empty, so only the default background is
			// available.
			if (configManager != null) {
				list = configManager.GetLoadingScreenConfig().GetScreens();
			}
			return list;
		}

		private void OnEnable() {
			LoadBg();
		}

		public void Init() {
			connectionLostParameter = null;
			completeLoadScene = false;
			onCompleteLoadScene = null;
			// Bundles are unloaded unless the atlas init mode is OneTime; the loader queue is
			// cleared either way.
			if (IsUnloadResources()) {
				Service.Get<RotAssetLoader>().UnLoadAllBundle();
			}
			Service.Get<RotAssetLoader>().ClearQueue();
			NGUITools.SetActive(assetName.gameObject, false);
			SoundManager.Get().Suspend();
			curProgress = 0;
			UpdateProgress();
			StartCoroutine(LoadLevel());
		}

		public void UpdateProgress() {
			progressBar.value = curProgress;
			// Truncates the percentage, so 0.999 shows 99%.
			label.text = (int)(curProgress * 100) + "%";
		}

		public void Complete() {
			// While a connection-lost error is pending, the screen stays up; teardown is left to
			// that error popup's callback.
			if (connectionLostParameter == null) {
				DLog.Log("complete and enable sound");
				curProgress = 1;
				UpdateProgress();
				Service.Get<GameStaticData>().isInLoadingScene = false;
				// Runs on RotCoroutiner rather than on this object, because this object is
				// destroyed 0.2 s later.
				RotCoroutiner.StartCoroutine(Delay());
				SoundManager.Get().Continue();
				Destroy(gameObject, 0.2f);
			}
		}

		private IEnumerator Delay() {
			yield return null;
			Service.Get<SignalManager>().finishLoadSceneWithAllRequirementSignal.Dispatch();
		}

		public void AddProgress(float percent) {
			curProgress += percent;
			// Clamps the total at 1, so extra increments cannot overshoot the bar.
			if (curProgress >= 1) {
				curProgress = 1;
			}
			UpdateProgress();
		}

		public void LoadAssetName(string info) {
			NGUITools.SetActive(assetName.gameObject, true);
			Utils.ShowText(assetName, ScriptableObjectData.textColorTools.loadingAssetInfo, info);
		}

		private IEnumerator LoadLevel() {
			// Kept across the non-additive scene load so the bar stays visible while the old scene
			// unloads.
			DontDestroyOnLoad(gameObject);
			yield return null;

			Service.Get<SignalManager>().loadLevelAssetNameSignal.Dispatch(LocalizationText.LOAD_SCENE_NOT_REQUIRE_INTERNET);
			AsyncOperation async = Application.LoadLevelAsync(Service.Get<GameStaticData>().loadingSceneName);
			float preprogress = 0;
			while (!async.isDone) {
				yield return null;
				// Only deltas are added, scaled by 0.4. For example, progress 0.2 then 0.5 adds
				// 0.08 and then 0.12, and a full load adds 0.4 in total.
				AddProgress((async.progress - preprogress) * 0.4f);
				preprogress = async.progress;
			}

			// Marks the load as done and runs any connection-lost popup that was deferred during
			// loading.
			completeLoadScene = true;
			if (onCompleteLoadScene != null) {
				onCompleteLoadScene.Execute();
			}
		}

		private void LoadBg() {
			// Random.Range with int bounds excludes the upper bound, so every index in images can
			// be picked.
			bg.mainTexture = images[UnityEngine.Random.Range(0, images.Count)];
		}

		public void OnConnectionLost(ErrorPopupParameter parameter) {
			EventDelegate callback = new EventDelegate(delegate {
				Service.Get<GameStaticData>().isInLoadingScene = false;
				SoundManager.Get().Continue();
				Destroy(gameObject);
				Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
				if (Service.Get<Artemis.EntityWorld>() != null) {
					Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
				}
				Service.Get<SignalManager>().loadSignInSceneSignal.Dispatch();
			});
			// Storing the parameter blocks Complete. Its callback clears the loading flag, resumes
			// sound and game time, exits battle if an EntityWorld exists, and loads sign-in.
			connectionLostParameter = parameter;
			connectionLostParameter.callback = callback;
			// Before the scene finishes loading, the popup is deferred to the end of LoadLevel. A
			// later call before then replaces the deferred delegate.
			if (completeLoadScene) {
				Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(connectionLostParameter);
			}
			else {
				onCompleteLoadScene = new EventDelegate(delegate {
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(connectionLostParameter);
				});
			}
		}

		private bool IsUnloadResources() {
			return Service.Get<GameStaticData>().GetInitUIAtlasMode() != InitUIAtlasMode.OneTime;
		}

	}

}
