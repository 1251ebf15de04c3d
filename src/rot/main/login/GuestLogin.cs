// Playing as a guest: no platform account; the guest's name (the device's, or a generated one) is
// its token.
using System;

namespace rot.main.login
{
	public class GuestLogin : ILogin
	{
		string token;

		public void Init(Action onInitialized)
		{
			onInitialized();
		}

		public void Authenticate(Action<bool> onResult, string userName, string password)
		{
			token = userName;
			onResult(true);
		}

		public string GetToken()
		{
			return token;
		}

		public string ErrorMessage()
		{
			return string.Empty;
		}

		// A guest has no account to sign out of.
		public void Logout()
		{
			token = null;
		}
	}
}
