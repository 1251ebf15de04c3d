namespace Assets.Scripts.net
{
    // What a login asks the server for; sent by name.
    public enum Action
    {
        Login,
        ReadUserData
    }
}
