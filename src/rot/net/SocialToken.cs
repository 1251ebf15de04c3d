namespace rot.net
{
    // Takes the access token a social sign-in gives.
    public interface SocialToken
    {
        void setAccessToken(string token);
    }
}
