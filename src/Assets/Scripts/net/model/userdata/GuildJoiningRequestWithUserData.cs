namespace Assets.Scripts.net.model.userdata
{
    // A joining request that carries the requester as a guild member would show.
    public class GuildJoiningRequestWithUserData : GuildJoiningRequest
    {
        public GuildMemberData requester;
    }
}
