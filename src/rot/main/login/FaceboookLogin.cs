// Sign-in with the player's Facebook account.
namespace rot.main.login
{
	public class FaceboookLogin : PlatformLogin
	{
		protected override string Platform { get { return "Facebook"; } }
	}
}
