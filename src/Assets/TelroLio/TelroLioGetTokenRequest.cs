using System;

namespace Assets.TelroLio
{
    // Asks the account service for an access token for the game client.
    public class TelroLioGetTokenRequest : TelroLioRequest
    {
        readonly string clientId;
        readonly string clientSecret;
        readonly string grantType;

        public TelroLioGetTokenRequest(string clientId, string clientSecret, string grantType, Action<string> onSuccess, Action<string> onFail)
            : base(onSuccess, onFail)
        {
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            this.grantType = grantType;
        }

        protected override string Url()
        {
            return TelroLioConfig.tokenUrl + Query("client_id", clientId, "client_secret", clientSecret, "grant_type", grantType);
        }
    }
}
