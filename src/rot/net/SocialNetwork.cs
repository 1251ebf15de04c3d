namespace rot.net
{
    // Social networks an account can be bound to; the upper-case names are the ones the server sends.
    public enum SocialNetwork
    {
        Facebook,
        Google,
        Email,
        YoYo,
        FACEBOOK,
        GOOGLE,
        AMAZON
    }
}
