// Stand-in for the SmartFox client API: the requests the game sends, read by the server stand-in.
using Sfs2X.Entities.Data;

namespace Sfs2X.Requests
{
    public interface IRequest { }

    public class LoginRequest : IRequest
    {
        internal readonly string userName, password, zoneName;
        internal readonly ISFSObject parameters;

        public LoginRequest(string userName, string password, string zoneName, ISFSObject parameters)
        {
            this.userName = userName;
            this.password = password;
            this.zoneName = zoneName;
            this.parameters = parameters;
        }
    }

    public class ExtensionRequest : IRequest
    {
        internal readonly string command;
        internal readonly ISFSObject parameters;

        public ExtensionRequest(string extCmd, ISFSObject parameters)
        {
            command = extCmd;
            this.parameters = parameters;
        }
    }

    public class JoinRoomRequest : IRequest
    {
        internal readonly string roomName;

        /// <summary>
        /// Only a room name is taken here, while the SmartFox request also accepts a numeric room
        /// id.
        /// </summary>
        public JoinRoomRequest(string roomName) { this.roomName = roomName; }
    }
}
