// Asks the TelroLio account service for a client token; the answer (JSON) goes to onSuccess, an
// error key to onFail.
using System;
using SignIn;

namespace Assets.TelroLio
{
	public class TelroLioGetTokenRequest
	{
		readonly string clientId, clientSecret, grantType;
		readonly Action<string> onSuccess, onFail;

		public TelroLioGetTokenRequest(string clientId, string clientSecret, string grantType, Action<string> onSuccess, Action<string> onFail)
		{
			this.clientId = clientId;
			this.clientSecret = clientSecret;
			this.grantType = grantType;
			this.onSuccess = onSuccess;
			this.onFail = onFail;
		}

		public void act()
		{
			string accessToken = SignInService.ClientToken(clientId, clientSecret, grantType);
			if (accessToken == null)
			{
				onFail("TELROLIO_CLIENT_REFUSED");
				return;
			}
			TelroLioGetTokenResponse token = new TelroLioGetTokenResponse();
			token.access_token = accessToken;
			token.token_type = "Bearer";
			onSuccess(LitJson.JsonMapper.ToJson(token));
		}
	}
}
