// A way to sign in: the platform is set up, asked to authenticate the player, and then gives the
// access token the game server checks.
using System;

namespace rot.main.login
{
	public interface ILogin
	{
		void Init(Action onInitialized);
		void Authenticate(Action<bool> onResult, string userName, string password);
		string GetToken();
		string ErrorMessage();
		void Logout();
	}
}
