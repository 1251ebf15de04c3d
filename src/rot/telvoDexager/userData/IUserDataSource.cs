namespace rot.telvoDexager.userData
{
    // Values of the user that come from the user-data config rather than the server.
    public interface IUserDataSource
    {
        /// <summary>How many second-arena keys the player holds now, with those regained.</summary>
        float secondArenaKeys { get; set; }
    }
}
