// Sign-in with the player's Google Play account.
namespace rot.main.login
{
	public class GoogleLogin : PlatformLogin
	{
		protected override string Platform { get { return "Google"; } }
	}
}
