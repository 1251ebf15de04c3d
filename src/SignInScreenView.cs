/*
 * Drives the sign-in screen: it runs game initialisation the first time the screen is shown, then
 * sets the language, the version label and the next container to show. Awake builds a
 * GameInitController whose completion callback is FinishInit. onEnable starts that init only while
 * GameStaticData marks this as the first showing. FinishInit clears that mark, so later showings
 * just report loading as completed. FinishInit then either runs a callback stored for returning to
 * this screen, or moves on to the terms-of-service or start-game container. The Android back key
 * opens an exit confirmation instead of closing the screen.
 */
using UnityEngine;
using System;
using System.Collections;
using drataTo.Utils.Core;
using rot;
using rot.main.telvodexager;
using rot.main.gameInitAssets;
using rot.config;
using rot.net;

public class SignInScreenView : BasePopup
{
	const float DELAY_ACTIVE_LOGO = 0.2f;
	const float LOGIN_EFFECT_DURATION = 1f;
	const float DELAY_TWEEN_LOGO = 2.8f;
	public GameObject start;
	public UILabel lb_version;
	public GameObject logoAnchorInCamera2d;
	public Camera uiCamera;
	public Camera logoCamera;
	public GameObject introContainer;
	
	TweenPosition tweenLogo;
	GameInitController gameInitController;

	protected override void Awake ()
	{
		base.Awake ();
		EntityAbilitiesUtils.ClearCache ();
		Service.Get<GameStaticData> ().hasLoginCompleted = false;
		UIEventListener.Get (start).onClick += ClickTapToPlay;
		// FinishInit runs only when the controller invokes this callback after Init.
		gameInitController = new GameInitController(delegate() {
			FinishInit();
		});
	}
	
	void InitLogo()
	{
		// The prefab is chosen by language. It needs a TweenPosition and at least two children,
		// and the second child is hidden below.
		GameObject logo = Resources.Load<GameObject>(GetIntroPath());
		GameObject logoClone = NGUITools.AddChild(logoCamera.gameObject, logo);
		logoClone.transform.localPosition = logo.transform.localPosition;
		logoClone.transform.eulerAngles = logo.transform.eulerAngles;
		logoClone.transform.localScale = logo.transform.localScale;
		// The clone and all its children are moved to the logo camera's layer.
		logoClone.layer = logoCamera.gameObject.layer;
		tweenLogo = logoClone.GetComponent<TweenPosition>();
		GameObject gamePlayMain = logoClone.transform.GetChild(1).gameObject;
		NGUITools.SetActiveSelf(gamePlayMain, false);
		NGUITools.SetChildLayer(logoClone.transform, logoClone.layer);
	}
	
	protected override void Start ()
	{
		base.Start ();
		SetActiveButton (false);
	}
	
	void SendInitStartUpConfig()
	{
		SetActiveButton (false);
		gameInitController.Init ();
	}
	
	protected override void onEnable ()
	{
		base.onEnable ();
		// Records the start button's widget size as the screen width and height after half a
		// second.
		RotCoroutiner.StartCoroutine (DelaySaveScreenWith ());
		if(!Service.Get<GameStaticData>().isFirstTimeShowLoginScene)
		{
			Service.Get<SignalManager>().updateLoadingProgressCompletedSignal.Dispatch();
		}
		else
		{
			SendInitStartUpConfig();
		}
	}

	private void Back()
	{
		bool isActivePopup = Service.Get<PopupManager> ().IsHighestPopup (this);
		// The exit prompt appears only when this screen or a ChoosePlatformPopup is the topmost
		// popup.
		bool isChoosePlatformPopup = Service.Get<PopupManager> ().GetPopupHighest () != null && Service.Get<PopupManager> ().GetPopupHighest ().GetType () == typeof(ChoosePlatformPopup);
		if (isActivePopup || isChoosePlatformPopup) {
			EventDelegate disableSwitchAccountCallBack = new EventDelegate (delegate {
				Application.Quit ();
			});
			Service.Get<SignalManager> ().showConfirmPopupSignal.Dispatch (new ConfirmPopupParameter (string.Empty, Localization.Get ("Do you want to exit the game"), null, disableSwitchAccountCallBack, LocalizationText.NO, LocalizationText.YES));
		} 
	}
	
	IEnumerator DelaySaveScreenWith()
	{
		yield return new WaitForSeconds (0.5f);
		Service.Get<GameStaticData> ().screenWidth = start.GetComponent<UIWidget> ().width;
		Service.Get<GameStaticData> ().screenHeight = start.GetComponent<UIWidget> ().height;
	}
	
	public void StartIntro()
	{
		NGUITools.SetActiveSelf (introContainer, true);
		RotCoroutiner.StartCoroutine (DelayPlaySound ());
		SendInitStartUpConfig ();
	}
	
	IEnumerator ShowLogo()
	{
		yield return null;
		// Maps the anchor's place on the UI camera's screen into the logo camera's world at depth
		// 15, so the logo lines up with the anchor.
		Vector3 logoInViewport = uiCamera.WorldToViewportPoint (logoAnchorInCamera2d.transform.position);
		logoInViewport.z = 15;
		Vector3 worldLogoPosition = logoCamera.ViewportToWorldPoint (logoInViewport);
		NGUITools.SetActiveSelf (tweenLogo.gameObject, true);
		tweenLogo.transform.position = worldLogoPosition;
		float scale = GetScale ();
		tweenLogo.transform.localScale = new Vector3 (scale, scale, scale);
	}

	private float GetScale()
	{
		LanguageType currentLanguages = Utils.GetCurrentLanguageType ();
		switch(currentLanguages)
		{
		case LanguageType.SimplifiedChinese:
		case LanguageType.TraditionalChinese:
			return 0.7f;
		default:
			return 0.5f;
		}
	}
	
	IEnumerator DelayPlaySound()
	{
		float offset = 1;
		// Any exception from starting the login music, played with an offset of 1, is logged
		// rather than raised.
		yield return new WaitForSeconds (0);
		try
		{
			SoundManager.Get ().playMusic (ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.LOGIN), offset);
		}
		catch(Exception e)
		{
			DLog.Log(e);
		}
	}
	
	void StartGame(GameObject o)
	{
		SetActiveButton (false);
		SocketData currentSelectServer = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer ();
		// Tap-to-play is dispatched only when a server is selected; the start button stays hidden
		// either way.
		if (currentSelectServer != null) { 
			Service.Get<SignalManager> ().sendTapToPlaySignal.Dispatch ();
		}
	}

	void ClickTapToPlay(GameObject o)
	{
		SetActiveButton (false);
	}

	void SetActiveButton(bool active)
	{
		NGUITools.SetActive (start.gameObject, active);
	}
	
	void FinishInit ()
	{
		lb_version.text = Localization.Get ("VERSION") + ": " + ScriptableObjectData.buildConfigTool.bundleVersion;
		CheckInit ();
		// Set again after CheckInit has dispatched the language change, so the label is read from
		// Localization after that dispatch.
		lb_version.text = Localization.Get ("VERSION") + ": " + ScriptableObjectData.buildConfigTool.bundleVersion;
		EventDelegate signal = Service.Get<GameStaticData>().GetSignalWhenBackToSignInScreen()
		;
		// A stored return callback skips the terms and start containers: loading is marked
		// complete and the callback runs.
		if(signal != null) {
			Service.Get<SignalManager>().updateLoadingProgressCompletedSignal.Dispatch();
			signal.Execute();
		} else {
			FinishPrepare ();
		}

		// Cleared last, so onEnable no longer runs init on later showings.
		Service.Get<GameStaticData>().isFirstTimeShowLoginScene = false;
	}

	private string GetIntroPath()
	{
		LanguageType currentLanguages = Utils.GetCurrentLanguageType ();
		// Both Chinese variants load the Taiwan intro; every other language loads the default
		// intro.
		switch(currentLanguages)
		{
		case LanguageType.English:
			return "Effect/Effect_UI/Intro/Intro";
		case LanguageType.SimplifiedChinese:
			return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
		case LanguageType.TraditionalChinese:
			return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
		case LanguageType.Thailand:
			return "Effect/Effect_UI/Intro/Intro";
		default:
			return "Effect/Effect_UI/Intro/Intro";
		}
	}

	private void FinishPrepare()
	{
		bool enableTermOfService = Service.Get<ConfigManager> ().GetGameInitConfig ().enableTermOfService;
		// The terms container is shown only when terms are enabled in config and not yet agreed
		// to.
		if (enableTermOfService && !Service.Get<LoginTelvoDexager> ().HasAgreeTermOfService ()) {
			Service.Get<SignalManager>().showTermOfServiceContainerSignal.Dispatch();
		}
		else {
			Service.Get<SignalManager>().showStartGameContainerSignal.Dispatch();
		} 
	}

	bool IsServerMainTain()
	{
		return Service.Get<LoginTelvoDexager> ().gameServerInfo.isGameServerMaintain;
	}
	
	bool IsGameVersionMaintain()
	{
		return Service.Get<ConfigManager> ().GetGameInitConfig().isMaintain;
	}

	public void LoginCompleted()
	{
		StartGame(null);	
	}
	
	bool HasAutoLoginData()
	{
		return Service.Get<LoginTelvoDexager>().HasAutoLoginData();
	}

	private void CheckInit()
	{
		// The flag defaults to true, so a fresh install takes the first branch once and then
		// stores false.
		bool isFirstTime = PlayerPrefsX.GetBool ("firstTimeOpenApp", true);
		if (isFirstTime) {
			string defaultLanguage = Utils.GetDefaultLanguage ().ToString ();
            PlayerPrefsX.SetBool("firstTimeOpenApp", false);
			Utils.CacheLanguage(defaultLanguage);
			Service.Get<SignalManager>().changeLanguageSettingSignal.Dispatch(defaultLanguage);
		} else {
			// Later launches reapply the cached language, falling back to the device default when
			// none was cached.
			string cacheLanguage = PlayerPrefs.GetString ("cacheLanguage", Utils.GetDefaultLanguage().ToString());
			Service.Get<SignalManager>().changeLanguageSettingSignal.Dispatch(cacheLanguage);
		}
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		// None leaves the back key to OnAndroidBack below.
		return global::MethodClickAndroidBack.None;
	}

	protected override void OnAndroidBack ()
	{
		Back ();
	}
}
