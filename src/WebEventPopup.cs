/*
 * Shows an event web page inside a popup. Awake wires the back button and builds a WebPopup with
 * insets from the game init config plus three callbacks: a relayout starts the OPEN_WEB wait, a
 * successful load ends it and shows the back button, and a close from the page goes back. Show
 * activates the popup, hides the back button and opens a URL built from the configured format. The
 * back button, Android back and the page's close all reach Back, which hides the popup and closes
 * the web view. Awake has to run before Show, because Open uses the webPopup it creates.
 */
using System;
using rot.main.telvodexager;
using nFury.Utils.Core;
using UnityEngine;

public class WebEventPopup : BasePopup
{
	public GameObject btn_back;
	private WebPopup webPopup;
	private string _errorMessage;
	
	//======================================= AWAKE =======================================//
	
	protected override void Awake()
	{
		base.Awake ();
		UIEventListener.Get(btn_back).onClick += Back;
		
		Action reLayout = () =>
		{
			Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.OPEN_WEB);
		};
		Action loadSuccess = () =>
		{
			SetActiveBack(true);
			Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.OPEN_WEB);
		};
		Action closeWebView = () =>
		{
			Back(null);
		};
		// webEdgeInsets needs at least four entries; indices 0 to 3 are passed in order to
		// Utils.GetWebViewEdgeInsets.
		int[] edgeInsets = Service.Get<ConfigManager>().GetGameInitConfig().webEdgeInsets;
		webPopup = new WebPopup(this.gameObject, Utils.GetWebViewEdgeInsets(edgeInsets[0], edgeInsets[1], edgeInsets[2], edgeInsets[3]), reLayout, loadSuccess, closeWebView);
	}
	
	//======================================= OVERRIDE =======================================//
	
	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.None;
	}
	
	protected override void OnAndroidBack ()
	{
		Back(null);
	}
	
	//======================================= PRIVATE FUNCTION =======================================//
	
	private void Open()
	{
		webPopup.Open(Url());
	}
	//======================================= PUBLIC FUNCTION =======================================//
	
	public void Show()
	{
		NGUITools.SetActiveSelf(this.gameObject, true);
		// The back button stays hidden until the loadSuccess callback turns it on.
		SetActiveBack(false);
		Open();
	}
	
	private void SetActiveBack(bool active)
	{
		NGUITools.SetActiveSelf(btn_back, active);
	}
	
	private void Back(GameObject o)
	{
		Hide();
		webPopup.Close();
	}

	private string Url()
	{
		string webEventUrlFormat = Service.Get<ConfigManager>().GetGameInitConfig().webEventUrlFormat;
		// The URL format gets the address as {0}, the language tag as {1}, the connector token as
		// {2} and the user id as {3}.
		return string.Format(webEventUrlFormat, Address(), Tag(), Token(), UserId());
	}

	string Token()
	{
		return Utils.GetRotConnector().SmartFoxToken();
	}

	public string UserId()
	{
		return Service.Get<UserData>().userId;
	}

	public string Address()
	{
		return Service.Get<ConfigManager>().GetGameInitConfig().webEventAddress;
	}

	public string Tag()
	{
		// The stored language falls back to the default language's name; Enum.Parse throws if the
		// stored string is not a LanguageType name.
		string language = PlayerPrefs.GetString("Language", Utils.GetDefaultLanguage().ToString());
		LanguageType type = (LanguageType)Enum.Parse(typeof(LanguageType), language);
		// Only four languages have their own tag; any other LanguageType uses "en".
		switch (type) 
		{
		case LanguageType.English:
			return "en";
		case LanguageType.Thailand:
			return "th";
		case LanguageType.SimplifiedChinese:
			return "cn";
		case LanguageType.TraditionalChinese:
			return "tc";
		default:
			return "en";
		}
	}
}
