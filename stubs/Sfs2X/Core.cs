// Stand-in for the SmartFox client API: events, their names and parameters, and the error message table.
using System.Collections.Generic;

namespace Sfs2X.Core
{
    public delegate void EventListenerDelegate(BaseEvent evt);

    public class BaseEvent
    {
        public BaseEvent(string type, IDictionary<string, object> args)
        {
            Type = type;
            Params = args;
        }

        public string Type { get; private set; }
        public IDictionary<string, object> Params { get; private set; }
    }

    public class SFSEvent : BaseEvent
    {
        public const string CONNECTION = "connection";
        public const string CONNECTION_LOST = "connectionLost";
        public const string LOGIN = "login";
        public const string LOGIN_ERROR = "loginError";
        public const string ROOM_JOIN = "roomJoin";
        public const string USER_ENTER_ROOM = "userEnterRoom";
        public const string USER_EXIT_ROOM = "userExitRoom";
        public const string USER_VARIABLES_UPDATE = "userVariablesUpdate";
        public const string EXTENSION_RESPONSE = "extensionResponse";
        public const string PING_PONG = "pingPong";

        public SFSEvent(string type, IDictionary<string, object> args) : base(type, args) { }
    }
}

namespace Sfs2X.Util
{
    public static class SFSErrorCodes
    {
        /// <summary>
        /// The table starts empty here, unlike the SmartFox client, which ships messages for its
        /// codes, so every code reads as unknown until SetErrorMessage fills it.
        /// </summary>
        static readonly Dictionary<int, string> messages = new Dictionary<int, string>();

        public static void SetErrorMessage(int code, string message) { messages[code] = message; }

        // The server sends a code and its arguments; the client fills the code's template with them.
        public static string GetErrorMessage(int code, params object[] args)
        {
            string template;
            return messages.TryGetValue(code, out template) ? string.Format(template, args) : "Unknown error code " + code;
        }
    }
}
