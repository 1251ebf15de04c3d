namespace rot.telvoDexager.userData
{
    // The user-data source the game binds: UserData keeps it up to date as keys change.
    public class UserDataConfigSource : IUserDataSource
    {
        public float secondArenaKeys { get; set; }
    }
}
