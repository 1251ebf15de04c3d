/*
 * Login button that appears only when the TelroLios login mode is enabled. Choosing it runs the
 * shared choose steps, then opens the sign-in popup with two empty strings instead of logging in
 * directly.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class TelroLioLoginButton : rot.main.login.LoginButton {

	protected override bool IsEnable() {
		return Service.Get<LoginTelvoDexager>().IsEnableLoginMode(rot.main.login.LoginType.TelroLios);
	}

	protected override void OnChoose(UnityEngine.GameObject o) {
		base.OnChoose(o);
		Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter(true, string.Empty, string.Empty));
	}

}
