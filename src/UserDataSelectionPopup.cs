/*
 * Lets the player choose between guest and social save data. Show sorts the given entries by
 * Source into a guest slot and a social slot and fills each side's avatar and level label, keeping
 * the array for reuse. Loading social data first shows a warning: accepting reopens this popup
 * with the cached entries, and declining records a social source and sends the connection. Loading
 * guest data records the guest source and logs in as guest. SaveSelectUserDataSource is the record
 * left on the login service for either choice.
 */
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;
using rot.net;

public class UserDataSelectionPopup : BasePopup {
	public UILabel social_lv_name;
	public UILabel guest_lv_name;
	public UITexture social_avatar;
	public UITexture guest_avatar;
	public GameObject btn_loadSocial;
	public GameObject btn_loadguest;
	/// <summary>
	/// These are filled by Show. Any Source other than Guest counts as social, and a later entry of
	/// the same kind replaces an earlier one.
	/// </summary>
	PromptData guestData;
	PromptData socialData;
	PromptData[] cache;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_loadSocial).onClick += LoadSocial;
		UIEventListener.Get (btn_loadguest).onClick += LoadGuest;
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.None;
	}

	public void Show(PromptData[] promptDatas){
		NGUITools.SetActiveSelf (gameObject, true);
		cache = promptDatas;
		for(int i = 0 ; i < promptDatas.Length; i++){
			if(promptDatas[i].Source == UserDataSource.Guest){
				guestData = promptDatas[i];
				ShowGuest(promptDatas[i]);
			}else{
				socialData = promptDatas[i];
				ShowSocial(promptDatas[i]);
			}
		}
	}

	void ShowGuest(PromptData promptData){
		Utils.GetAvatar(promptData.avatar, guest_avatar);
		// Debug builds add a source tag so the two rows can be told apart.
		string debug = Utils.IsDebugBuild() ? "  GUEST" : string.Empty;
		guest_lv_name.text = LocalizationText.LV + "." + GetLevel(promptData.exp) + " " + promptData.displayName + debug;
	}

	void ShowSocial(PromptData promptData){
		Utils.GetAvatar(promptData.avatar, social_avatar);
		string debug = Utils.IsDebugBuild() ? "  SOCIAL" : string.Empty;
		social_lv_name.text = LocalizationText.LV + "." + GetLevel(promptData.exp) + " " + promptData.displayName + debug;
	}

	int GetLevel(int exp){
		float expToRight = 0;
		// Only the returned level is used, and the ref output is discarded.
		return UserTools.GetLevel(exp, ref expToRight);
	}

	void LoadSocial(GameObject o){
		Hide ();
		// Accepting the warning returns to this choice by showing the popup again with the same
		// cached entries.
		EventDelegate acceptAction = new EventDelegate(delegate {
			Service.Get<SignalManager>().showUserDataSelectionPopupSignal.Dispatch(cache);
		});
		EventDelegate declineAction = new EventDelegate(delegate() {
			// Both load paths record LoginMode.SocialNetwork with select set to true and differ
			// only in source.
			SaveSelectUserDataSource saveSource = new SaveSelectUserDataSource(Social(), LoginMode.SocialNetwork, true, socialData.Source);
			Service.Get<LoginTelvoDexager>().selectUserDataSource = saveSource;
			Service.Get<LoginTelvoDexager>().sendConnection().sendConnection();
		});
		ShowSelectSocialDataWarningPopupParameter parameter = new ShowSelectSocialDataWarningPopupParameter(guestData, acceptAction, declineAction);
		Service.Get<SignalManager>().showSelectSocialWarningPopupSignal.Dispatch(parameter);
	}

	void LoadGuest(GameObject o){
		Hide ();
		SaveSelectUserDataSource saveSource = new SaveSelectUserDataSource(Social(), LoginMode.SocialNetwork, true, guestData.Source);
		Service.Get<LoginTelvoDexager>().selectUserDataSource = saveSource;
		Service.Get<LoginTelvoDexager>().Login(rot.main.login.LoginType.Guest, false, null, null);
	}

	string UserName(){
		return Service.Get<LoginTelvoDexager>().userName;
	}
	
	string Password(){
		return Service.Get<LoginTelvoDexager>().password;
	}

	string BundleVersion(){
		return ScriptableObjectData.buildConfigTool.bundleVersion;
	}	

	string AccessToken(){
		return Service.Get<LoginTelvoDexager>().accessToken;
	}

	/// <summary>
	/// Facebook and Google login types map to their networks, and any other type maps to Email.
	/// </summary>
	SocialNetwork Social(){
		return Service.Get<LoginTelvoDexager>().LoginType == rot.main.login.LoginType.Facebook ? SocialNetwork.Facebook : (Service.Get<LoginTelvoDexager>().LoginType == rot.main.login.LoginType.Google ? SocialNetwork.Google : SocialNetwork.Email);
	}
}

/// <summary>
/// Plain record of the player's data-source choice, stored on the login service before connecting.
/// </summary>
public class SaveSelectUserDataSource{
	public SocialNetwork social;
	public LoginMode mode;
	public bool select;
	public UserDataSource src;

	public SaveSelectUserDataSource(SocialNetwork social, LoginMode loginMode, bool select, UserDataSource source){
		this.social = social;
		this.mode = loginMode;
		this.select = select;
		this.src = source;
	}
}
