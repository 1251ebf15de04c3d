// The account service's client token.
namespace Assets.TelroLio
{
	public class TelroLioGetTokenResponse
	{
		public string access_token;
		public string token_type;
	}
}
