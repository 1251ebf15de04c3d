namespace Assets.TelroLio
{
    // The account service's token answer.
    public class TelroLioGetTokenResponse
    {
        public string access_token;
        public string token_type;
    }
}
