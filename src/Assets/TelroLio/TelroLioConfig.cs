namespace Assets.TelroLio
{
    // The game's client registration with the TelroLio account service, and where that service
    // answers.
    public static class TelroLioConfig
    {
        public const string clien_id = "rot-client";
        public const string client_secret = "rot-client-secret";
        public const string grant_type = "client_credentials";
        public const string tokenUrl = "https://account.telrolio.com/oauth/token";
        public const string registerUrl = "https://account.telrolio.com/api/account/register";
    }
}
