/*
 * Login button that appears only when guest login is enabled. Choosing it runs the shared choose
 * steps, then starts a guest login through LoginNormal.
 */
using drataTo.Utils.Core;

namespace rot.main.login {
	public class GuestLoginButton : LoginButton {

		protected override bool IsEnable() {
			return Service.Get<LoginTelvoDexager>().IsEnableLoginMode(LoginType.Guest);
		}

		protected override void OnChoose(UnityEngine.GameObject o) {
			base.OnChoose(o);
			LoginNormal();
		}

		private void LoginNormal() {
			Service.Get<LoginTelvoDexager>().Login(LoginType.Guest, true);
		}

	}
}
