// The game's client credentials at the TelroLio account service.
namespace Assets.TelroLio
{
	public static class TelroLioConfig
	{
		public const string clien_id = "rot-client";
		public const string client_secret = "rot-secret";
		public const string grant_type = "client_credentials";
	}
}
