/*
 * Popup that is shown by activating its own game object; it turns off automatic atlas setup and
 * returns None as its Android back mode.
 */
using rot.main.login;
using UnityEngine;

public class ChoosePlatformPopup : BasePopup {

	public void Show() {
		NGUITools.SetActiveSelf(gameObject, true);
	}

	protected override bool AutoInitAtlas() {
		return false;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack() {
		return global::MethodClickAndroidBack.None;
	}

}
