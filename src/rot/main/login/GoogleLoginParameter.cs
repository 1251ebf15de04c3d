// A Google login: name, password and the access token.

namespace rot.main.login
{
	public class GoogleLoginParameter : ILoginParameter
	{
		public string userName;
		public string password;
		public string token;

		public GoogleLoginParameter(string userName, string password, string token)
		{
			this.userName = userName;
			this.password = password;
			this.token = token;
		}
	}
}
