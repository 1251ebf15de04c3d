namespace rot.main.login
{
    // Ways to sign in; GUEST is another name for Guest.
    public enum LoginType
    {
        Guest,
        Facebook,
        Google,
        TelroLios,
        GUEST = Guest
    }
}
