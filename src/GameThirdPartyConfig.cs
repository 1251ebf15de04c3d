// The third-party part of the app config (analytics and store keys); nothing here reads it yet.
public class GameThirdPartyConfig
{
    public string analyticsKey;
}
