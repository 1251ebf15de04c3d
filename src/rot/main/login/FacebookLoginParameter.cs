// A Facebook login: name, password and the access token.

namespace rot.main.login
{
	public class FacebookLoginParameter : ILoginParameter
	{
		public string userName;
		public string password;
		public string token;

		public FacebookLoginParameter(string userName, string password, string token)
		{
			this.userName = userName;
			this.password = password;
			this.token = token;
		}
	}
}
