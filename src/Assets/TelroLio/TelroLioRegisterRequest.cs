// Registers a TelroLio account with the client token; the service's answer (JSON of
// TelroLioRegisterResponse) goes to onResult, a refused token to onFail.
using System;
using SignIn;

namespace Assets.TelroLio
{
	public class TelroLioRegisterRequest
	{
		readonly string accessToken, tokenType, userName, password, firstName, lastName, email;
		readonly Action<string> onResult, onFail;

		public TelroLioRegisterRequest(string accessToken, string tokenType, string userName, string password, string firstName, string lastName, string email, Action<string> onResult, Action<string> onFail)
		{
			this.accessToken = accessToken;
			this.tokenType = tokenType;
			this.userName = userName;
			this.password = password;
			this.firstName = firstName;
			this.lastName = lastName;
			this.email = email;
			this.onResult = onResult;
			this.onFail = onFail;
		}

		public void act()
		{
			// Only a non-empty access token of type Bearer, as TelroLioGetTokenRequest makes, goes
			// on; anything else sends the enum's name, "TOKEN_INVALID", to onFail.
			if (string.IsNullOrEmpty(accessToken) || tokenType != "Bearer")
			{
				onFail(TelroLioStatusCode.TOKEN_INVALID.ToString());
				return;
			}
			TelroLioRegisterResponse response = new TelroLioRegisterResponse();
			// Register's int result fills success and its out argument fills messages, so the JSON
			// carries both; a refused registration still goes to onResult, not onFail.
			response.success = SignInService.Register("TelroLio", userName, password, firstName, lastName, email, out response.messages);
			onResult(LitJson.JsonMapper.ToJson(response));
		}
	}
}
