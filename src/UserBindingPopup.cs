/*
 * Confirms binding the current game account to a social login type. Show keeps the type and draws
 * the player's avatar and a level-and-name label. Confirm hides the popup and dispatches the bind
 * signal with success and error callbacks.
 */
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.main.signals;
using rot.net;
using rot.main.telvodexager;
using rot.utils;
using drataTo.Utils.Core;
using rot.main.login;

public class UserBindingPopup: BasePopup {
	public UITexture avatar;
	public UILabel lb_lv_username;
	public GameObject btn_cancel;
	public GameObject btn_confirm;
	LoginType type;
	
	protected override void Awake(){
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += Hide;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show(LoginType type){
		NGUITools.SetActiveSelf (gameObject, true);
		this.type = type;
		Utils.GetAvatar (Service.Get<UserData>().avatar, avatar);
		// For level 12 the label reads the LV text, then ".12 ", then the player name.
		lb_lv_username.text = LocalizationText.LV + "." + Service.Get<UserData>().GetLevel() + " " + Service.Get<UserData>().name;
	}

	void Confirm(GameObject o){
		Hide ();
		Action callback = delegate {
			// On success it clears the stored user name, saves the login mode as the enum's name
			// (for example "Facebook") and shows a success warning.
			PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
			PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, type.ToString());
			Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.BINDING_ACCOUNT_SUCCESS);

		};
		Action<string> errorHandle = delegate(string s) {
			// Binding errors appear as an error popup with the message the bind handler supplies.
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(s, LocalizationText.OK_UPCASE, null, ErrorPopupPriority.DEFAULT));
		};
		Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(type, true, callback, errorHandle));
	}
	
}
