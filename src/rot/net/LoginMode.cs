namespace rot.net
{
    // Sent by name in the login payload.
    public enum LoginMode
    {
        Guest,
        SocialNetwork
    }
}
