using System;

namespace Assets.TelroLio
{
    // Creates a TelroLio account, authorised by the client's access token.
    public class TelroLioRegisterRequest : TelroLioRequest
    {
        readonly string accessToken;
        readonly string tokenType;
        readonly string userName;
        readonly string password;
        readonly string firstName;
        readonly string lastName;
        readonly string email;

        public TelroLioRegisterRequest(string accessToken, string tokenType, string userName, string password, string firstName, string lastName, string email, Action<string> onSuccess, Action<string> onFail)
            : base(onSuccess, onFail)
        {
            this.accessToken = accessToken;
            this.tokenType = tokenType;
            this.userName = userName;
            this.password = password;
            this.firstName = firstName;
            this.lastName = lastName;
            this.email = email;
        }

        protected override string Url()
        {
            return TelroLioConfig.registerUrl + Query("access_token", accessToken, "token_type", tokenType, "username", userName,
                "password", password, "firstName", firstName, "lastName", lastName, "email", email);
        }
    }
}
