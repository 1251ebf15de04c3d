// Sign-in with a TelroLio account, by the name and password the player typed.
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
			onResult(SignInService.Authenticate(Platform, userName, password));
		}
	}
}
