namespace rot.net
{
    // The player's teams as the server sends them.
    public class TeamData
    {
        public Team[] teams = new Team[0];
    }
}
