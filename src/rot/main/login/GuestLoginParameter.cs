// A guest login: the device name and password.

namespace rot.main.login
{
	public class GuestLoginParameter : ILoginParameter
	{
		public string userName;
		public string password;

		public GuestLoginParameter(string userName, string password)
		{
			this.userName = userName;
			this.password = password;
		}
	}
}
