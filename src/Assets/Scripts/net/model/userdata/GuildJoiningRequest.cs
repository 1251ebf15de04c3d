using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // A request to join a guild, and whether it is still pending.
    public class GuildJoiningRequest
    {
        public string requestId;
        public int guildId;
        public string userId;
        public RequestStatus status;

        public GuildJoiningRequest()
        {
        }

        /// <summary>Reads "requestId", "guildId", "userId" and "status" (the status by name).</summary>
        public GuildJoiningRequest(ISFSObject obj)
        {
            requestId = obj.GetUtfString("requestId");
            guildId = obj.GetInt("guildId");
            userId = obj.GetUtfString("userId");
            status = (RequestStatus)System.Enum.Parse(typeof(RequestStatus), obj.GetUtfString("status"));
        }
    }
}
