/*
 * Terms-of-service gate. The checkbox controls the start button and its label, with a "need to
 * check" hint shown in the opposite state. Tapping start saves the acceptance to player prefs. It
 * then opens the start-game panel or platform choice, depending on enableChooseServer. Tapping the
 * terms text opens the full terms popup.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

public class TermOfServiceContainer : BasePopup {
	public UILabel textTerm;
	public UILabel textStart;
	public GameObject start;
	public GameObject box;
	public GameObject tick;
	public GameObject tipNeedToCheck;
	/// <summary>
	/// Mirrors whether the tick is shown, and HitBox flips it.
	/// </summary>
	bool isCheckBox;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (start).onClick += TapToPlay;
		UIEventListener.Get (textTerm.gameObject).onClick += ShowTerm;
		UIEventListener.Get (box).onClick += HitBox;
	}
	
	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.None;
	}

	public void Show(){
		NGUITools.SetActiveSelf (gameObject, true);
		textTerm.text = Localization.Get("READ_AND_AGREE_TERM_OF_SERVICE");
		// Each Show resets the box to checked, whatever state it was left in.
		SetCheckBox(true);
	}
	
	/// <summary>
	/// Changes the start button and label without touching isCheckBox, so the next HitBox sets them
	/// again from the box state.
	/// </summary>
	public void SetActiveButton(bool active){
		NGUITools.SetActiveSelf(textStart.gameObject, active);
		NGUITools.SetActiveSelf(start, active);
	}
	
	void TapToPlay(GameObject o){
		Hide ();
		PlayerPrefsX.SetBool(PlayerPrefsX.TERM_OF_SERVICE, true);
		if(Service.Get<ConfigManager>().GetGameInitConfig().enableChooseServer){
			Service.Get<SignalManager>().showStartGameContainerSignal.Dispatch();
		}else{
			Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
		}
	}
	
	void HitBox(GameObject o){
		SetCheckBox(!isCheckBox);
	}
	
	void SetCheckBox(bool isChecked){
		isCheckBox = isChecked;
		NGUITools.SetActiveSelf(tick, isCheckBox);
		NGUITools.SetActiveSelf(textStart.gameObject, isChecked);
		NGUITools.SetActiveSelf(start, isChecked);
		NGUITools.SetActiveSelf(tipNeedToCheck, !isChecked);
	}
	
	void ShowTerm(GameObject o){
		Action onBack = delegate {
		};
		Service.Get<SignalManager>().showTermOfServicePopupSignal.Dispatch(onBack);
	}
}
