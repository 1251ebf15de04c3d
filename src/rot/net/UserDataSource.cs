namespace rot.net
{
    // Which stored user data the player keeps after signing in.
    public enum UserDataSource
    {
        Undefined,
        Guest,
        SocialNetwork
    }
}
