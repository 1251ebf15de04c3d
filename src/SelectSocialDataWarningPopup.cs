/*
 * Warning popup that shows the guest account's level and display name. It hands the player's
 * choice back through the caller's onCancel or onConfirm delegate, then hides itself. The Android
 * back button is routed to Cancel.
 */
using rot.net.model;
using UnityEngine;

public class SelectSocialDataWarningPopup : BasePopup {

	public UILabel lb_text;

	public GameObject btn_cancel;

	public GameObject btn_confirm;

	private ShowSelectSocialDataWarningPopupParameter parameter;

	protected override void Awake() {
		base.Awake();
		UIEventListener.Get(btn_cancel).onClick += Cancel;
		UIEventListener.Get(btn_confirm).onClick += Confirm;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack() {
		return global::MethodClickAndroidBack.Back;
	}

	protected override void OnAndroidBack() {
		Cancel(null);
	}

	/// <summary>
	/// Show must run before either button can be pressed, because Cancel and Confirm both read
	/// parameter.
	/// </summary>
	public void Show(ShowSelectSocialDataWarningPopupParameter parameter) {
		NGUITools.SetActiveSelf(gameObject, true);
		this.parameter = parameter;
		var level = UserTools.GetLevel(parameter.guestData.exp);
		// The level is derived from the guest's exp and prefixed with the LV text plus a space. It
		// fills the first slot of CURRENT_PROGRESS; the display name fills the second.
		lb_text.text = string.Format(LocalizationText.CURRENT_PROGRESS, LocalizationText.LV + " " + level, parameter.guestData.displayName);
	}

	private void Cancel(GameObject o) {
		parameter.onCancel.Execute();
		Hide();
	}

	private void Confirm(GameObject o) {
		parameter.onConfirm.Execute();
		Hide();
	}

}
