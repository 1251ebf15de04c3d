// A sign-in through a platform account: the player is authenticated while the platform has a user
// signed in, and the token is that user's.
using System;
using SignIn;

namespace rot.main.login
{
	public abstract class PlatformLogin : ILogin
	{
		protected abstract string Platform { get; }

		public void Init(Action onInitialized)
		{
			onInitialized();
		}

		public virtual void Authenticate(Action<bool> onResult, string userName, string password)
		{
			onResult(SignInService.User(Platform) != null);
		}

		public string GetToken()
		{
			return SignInService.Token(Platform);
		}

		// The platforms give no message of their own; the game words the failure.
		public string ErrorMessage()
		{
			return string.Empty;
		}

		public void Logout()
		{
			SignInService.SignOut(Platform);
		}
	}
}
