/*
 * Login button that appears only when Google login is enabled. Choosing it runs the shared choose
 * steps, then logs in with Google.
 */
using drataTo.Utils.Core;

namespace rot.main.login {
	public class GoogleLoginButton : LoginButton {

		protected override bool IsEnable() {
			return Service.Get<LoginTelvoDexager>().IsEnableLoginMode(LoginType.Google);
		}

		protected override void OnChoose(UnityEngine.GameObject o) {
			base.OnChoose(o);
			Service.Get<LoginTelvoDexager>().Login(LoginType.Google, true);
		}

	}

}
