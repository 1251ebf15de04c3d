/*
 * Runs the startup downloads one after another: bootstrap, server, asset version config, then
 * localization. Each requirement downloads in a coroutine, polls until it is done or times out,
 * and reports success or an error string. A success starts the next requirement, and after the
 * last one the completion callback runs and the GAME_STARTUP_CONFIG wait in WaitResponseManager is
 * marked answered. A failure either opens the app download flow for a version-not-found result or
 * shows a retry popup that restarts the chain.
 */
using nFury.Utils.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using rot.main.telvodexager;

namespace rot.main.gameInitAssets
{
	public class GameInitController
	{
		/// <summary>
		/// Nothing changes this field. Start uses its own parameter, so Init and every retry begin
		/// with the first requirement.
		/// </summary>
		int index = 0;

		Action onComplete = () => {};

		List<AbsLoginRequirement> requirements = new List<AbsLoginRequirement>();

		public GameInitController (Action onComplete) {
			// Wraps the caller's callback so the server response for GAME_STARTUP_CONFIG is
			// reported after it runs.
			this.onComplete = delegate() {			
				onComplete();
				Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.GAME_STARTUP_CONFIG);
			};
			requirements = new List<AbsLoginRequirement>();
			requirements.Add(new FetchBoostrap());
			requirements.Add(new FetchServer());
			requirements.Add(new LoadAssetVersion());
			requirements.Add(new LoadLocalization());
		}

        public void Init()
        {
			Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.GAME_STARTUP_CONFIG);
            Start(index);
        }

        void Start(int index)
        {
            if (index < requirements.Count) {
                AbsLoginRequirement require = requirements[index];
                Action<string> onFailure = (s) => {
                    if (s ==  FetchServerResponse.VERSION_NOT_FOUND)
                    {
                        Service.Get<SignalManager>().openUrlDownloadAppSignal.Dispatch();
                    }
                    else
                    {
                        EventDelegate onRetry = new EventDelegate(() => { Init(); });
					// Any error string containing "java.net" is shown as the cannot-connect
					// message.
					if( s.Contains("java.net")){
						s = LocalizationText.CANT_CONNECT_SERVER;
					}
					DLog.Log( " s = " + s );
					string showS = Localization.Get(s);

					// Only the maintenance key keeps its own localized text; every other error
					// shows CANT_CONNECT_SERVER.
					if( "GAME_SERVER_MAINTENANCE" == s ){
						showS = Localization.Get(s);
					} else {
						showS =  LocalizationText.CANT_CONNECT_SERVER;
					}
					
					Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(showS, LocalizationText.RETRY, onRetry, ErrorPopupPriority.DEFAULT));
                    }
                };
                Action onSucess = () => { 
                    Start(index + 1);
                };
                // These calls replace the requirement's callbacks, so a retry that reuses the same
                // object overwrites the callbacks from the earlier attempt.
                require.AddOnSuccess(onSucess).AddOnFailure(onFailure);
                require.Init();
            }
            else
                onComplete();
        }
	}

	public abstract class AbsLoginRequirement{
		protected Action onSuccess = () => { };
		protected Action<string> onFailure = (s) => { };
		
		private float time;
		public void Init()
		{
			time = 0;
			// When bypassed, OnSuccess receives null, so any override used with a bypass must
			// handle a null WWW, as LoadLocalization does.
			if (!ByPassDownload())
				RotCoroutiner.StartCoroutine(DownloadUrl());
			else
				OnSuccess(null);
		}
		
		private IEnumerator DownloadUrl()
		{
			var w = GetWWW();
			time = Time.time;
			while (!w.isDone)
			{
				yield return null;
				
				// Checked once per frame after each yield, using seconds of Time.time. The default
				// limit is 60, and zero or less turns the timeout off.
				if (IsEnableCheckTimeOut() && Time.time - time > FetchServerTimeout())
				{
					OnFailure(StatusCode.FETCH_SERVER_TIMEOUT.ToString());
					yield break;
				}
			}
			
			if (string.IsNullOrEmpty(w.error))
				OnSuccess(w);
			else
				OnFailure(w.error);
		}
		
		protected abstract WWW GetWWW();
		
		public AbsLoginRequirement AddOnSuccess(Action onSuccess)
		{
			// Assigns the callback rather than chaining it, so only the last one registered runs.
			this.onSuccess = onSuccess;
			return this;
		}
		
		public AbsLoginRequirement AddOnFailure(Action<string> onFailure)
		{
			this.onFailure = onFailure;
			return this;
		}
		
		protected virtual void OnSuccess(WWW www)
		{
			onSuccess();
		}
		
		protected virtual void OnFailure(string error)
		{
			onFailure(error);
		}
		
		protected virtual bool ByPassDownload()
		{
			return false;
		}
		
		protected virtual int FetchServerTimeout()
		{
			return 60;		
		}
		
		private bool IsEnableCheckTimeOut()
		{
			return FetchServerTimeout() > 0;
		}
	}

    public class LoadAssetVersion : AbsLoginRequirement
    {
        protected override void OnSuccess(WWW www)
        {
			Service.Get<ConfigManager>().MapValue(typeof(AssetsVersionConfig).Name, www.text);
            onSuccess();

        }

        protected override WWW GetWWW()
        {
            string host = Service.Get<GameStaticData>().GetStaticUrl();
			// Adds "/" only when the host lacks a trailing slash, so the file name is always
			// joined with exactly one separator.
			string separate = host.EndsWith("/") ? string.Empty : "/";
			string path = Service.Get<GameStaticData>().GetStaticUrl() + separate + "AssetsVersionConfig.txt";
			return new WWW(path);
		}
	}

	public class LoadLocalization : AbsLoginRequirement
    {
      	
		protected override void OnSuccess(WWW www)
		{
			if (www != null)
			{
				UnityEngine.Object[] szs = www.assetBundle.LoadAll();
				// Loads the TextAsset named Localization from the bundle and feeds its bytes to
				// Localization.LoadCSV. The bundle is then unloaded with true, which also unloads
				// the assets loaded from it.
				TextAsset fs = (TextAsset)www.assetBundle.Load("Localization", typeof(TextAsset));
				byte[] bbb = fs.bytes;
				Localization.LoadCSV(bbb, false);
				www.assetBundle.Unload(true);
			}
			onSuccess();
        }

        protected override WWW GetWWW()
        {
            string host = Service.Get<GameStaticData>().GetStaticUrl();
			string separate = host.EndsWith("/") ? string.Empty : "/";
			string local_by_lang = ".android";
			string atlasBundlName = "Text/Localization" + local_by_lang + ".unity3d";
			string path = Service.Get<GameStaticData>().GetStaticUrl() + separate + atlasBundlName;
			
			AssetsVersionConfig assetV = Service.Get<ConfigManager>().GetAssetsVersionConfig();
			int version =  assetV.GetVersion(atlasBundlName);
            WWW www = new WWW(path);
			return www;
		}
		
		protected override bool ByPassDownload()
		{
			// Downloads only when the dev tool flag for loading localization from the server is
			// on; otherwise the step passes straight to success.
			return !ScriptableObjectData.devTools.enableLoadLocalizationFromServer;
		}
	}
}
