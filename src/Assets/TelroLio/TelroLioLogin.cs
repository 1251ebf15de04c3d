// Sign-in with a TelroLio account: the name and password the player typed must be the account
// signed in with TelroLio.
using System;
using rot.main.login;
using SignIn;

namespace Assets.TelroLio
{
	public class TelroLioLogin : PlatformLogin
	{
		protected override string Platform { get { return "TelroLio"; } }

		public override void Authenticate(Action<bool> onResult, string userName, string password)
		{
			onResult(SignInService.User(Platform) == userName);
		}
	}
}
