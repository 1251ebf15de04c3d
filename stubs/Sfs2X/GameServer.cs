// Stand-in for the game's server: an in-process SmartFox server that a test or the host example starts and answers by hand.
using System.Collections;
using System.Collections.Generic;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using Sfs2X.Requests;
using Sfs2X.Util;

namespace Sfs2X
{
    public class GameServer
    {
        public class Login
        {
            public string UserName, Password, Zone;
            public ISFSObject Params;
        }

        public class Request
        {
            public string Command;
            public ISFSObject Params;
            public User From;
        }

        static readonly List<GameServer> listening = new List<GameServer>();

        readonly List<SmartFox> clients = new List<SmartFox>();
        readonly Queue<object[]> refusals = new Queue<object[]>();
        readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
        readonly Dictionary<SmartFox, Room> joined = new Dictionary<SmartFox, Room>();
        int lastId;

        GameServer(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; private set; }
        public int Port { get; private set; }

        // Every login and every extension request received, oldest first.
        public readonly List<Login> Logins = new List<Login>();
        public readonly List<Request> Requests = new List<Request>();

        public static GameServer Listen(string host, int port)
        {
            GameServer server = new GameServer(host, port);
            lock (listening)
            {
                listening.RemoveAll(s => s.Host == host && s.Port == port);
                listening.Add(server);
            }
            return server;
        }

        // Stops listening and drops every client with the given reason.
        public void Stop(string reason = "shutdown")
        {
            lock (listening) listening.Remove(this);
            Drop(reason);
        }

        // The next login is refused with this error code; the client fills the code's message with args.
        public void RefuseNextLogin(int errorCode, params object[] args)
        {
            refusals.Enqueue(new object[] { errorCode, args });
        }

        // Answers (or pushes) an extension command: EXTENSION_RESPONSE reaches every logged-in client.
        public void Respond(string command, ISFSObject data)
        {
            foreach (SmartFox client in LoggedIn()) client.Raise(SFSEvent.EXTENSION_RESPONSE, "cmd", command, "params", data);
        }

        // Sets a user variable on every logged-in user and tells each client which variable changed.
        public void PushUserVariable(string name, ISFSObject value)
        {
            foreach (SmartFox client in LoggedIn())
            {
                client.MySelf.SetVariable(new SFSUserVariable(name, value));
                client.Raise(SFSEvent.USER_VARIABLES_UPDATE, "user", client.MySelf, "changedVars", new ArrayList { name });
            }
        }

        // Drops every client, which gets CONNECTION_LOST with this reason ("idle", "kick", "ban", ...).
        public void Drop(string reason)
        {
            foreach (SmartFox client in clients.ToArray()) client.Lose(reason);
        }

        internal static GameServer Find(string host, int port)
        {
            lock (listening) return listening.Find(s => s.Host == host && s.Port == port);
        }

        internal void Accept(SmartFox client) { clients.Add(client); }

        internal void Leave(SmartFox client)
        {
            clients.Remove(client);
            Room room;
            if (joined.TryGetValue(client, out room))
            {
                joined.Remove(client);
                Announce(client, room, SFSEvent.USER_EXIT_ROOM);
            }
        }

        internal void Handle(SmartFox client, IRequest request)
        {
            LoginRequest login = request as LoginRequest;
            if (login != null)
            {
                Logins.Add(new Login { UserName = login.userName, Password = login.password, Zone = login.zoneName, Params = login.parameters });
                if (refusals.Count > 0)
                {
                    object[] refusal = refusals.Dequeue();
                    int code = (int)refusal[0];
                    client.Raise(SFSEvent.LOGIN_ERROR, "errorCode", (short)code, "errorMessage", SFSErrorCodes.GetErrorMessage(code, (object[])refusal[1]));
                    return;
                }
                client.MySelf = new User(++lastId, login.userName, true);
                client.Raise(SFSEvent.LOGIN, "user", client.MySelf, "data", new SFSObject());
                return;
            }
            // Everything past login needs a logged-in user; the rest is ignored, as by the real server.
            if (client.MySelf == null) return;
            ExtensionRequest extension = request as ExtensionRequest;
            if (extension != null)
            {
                Requests.Add(new Request { Command = extension.command, Params = extension.parameters ?? new SFSObject(), From = client.MySelf });
                return;
            }
            JoinRoomRequest join = request as JoinRoomRequest;
            if (join != null)
            {
                Room room;
                if (!rooms.TryGetValue(join.roomName, out room)) rooms[join.roomName] = room = new Room(rooms.Count + 1, join.roomName);
                joined[client] = room;
                client.Raise(SFSEvent.ROOM_JOIN, "room", room);
                Announce(client, room, SFSEvent.USER_ENTER_ROOM);
            }
        }

        List<SmartFox> LoggedIn() { return clients.FindAll(c => c.MySelf != null); }

        // Tells the other users in the room that this client's user came or went.
        void Announce(SmartFox client, Room room, string type)
        {
            User user = client.MySelf;
            foreach (KeyValuePair<SmartFox, Room> other in joined)
                if (other.Key != client && other.Value == room && user != null)
                    other.Key.Raise(type, "user", new User(user.Id, user.Name, false), "room", room);
        }
    }
}
