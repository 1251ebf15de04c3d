/*
 * Login button that appears only when Facebook login is enabled. Choosing it runs the shared
 * choose steps, then logs in with Facebook.
 */
using drataTo.Utils.Core;

namespace rot.main.login {
	public class FacebookLoginButton : LoginButton {

		protected override bool IsEnable() {
			return Service.Get<LoginTelvoDexager>().IsEnableLoginMode(LoginType.Facebook);
		}

		protected override void OnChoose(UnityEngine.GameObject o) {
			base.OnChoose(o);
			Service.Get<LoginTelvoDexager>().Login(LoginType.Facebook, true);
		}

	}

}
