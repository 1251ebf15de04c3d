// A TelroLio account login: name, password and the access token.

namespace rot.main.login
{
	public class TelroLioLoginParameter : ILoginParameter
	{
		public string userName;
		public string password;
		public string token;

		public TelroLioLoginParameter(string userName, string password, string token)
		{
			this.userName = userName;
			this.password = password;
			this.token = token;
		}
	}
}
