/*
 * Wraps one SmartFox client at a time: Connect builds a new client, binds the SmartFox event types
 * to this component's C# events and opens the connection. Requests go out through Send, and Update
 * pumps ProcessEvents each frame, so listeners run from inside Update. Extension requests are
 * built from a BaseReq's command id and GetParams. Subscribers attach to the C# events rather than
 * to the client, so their handlers carry over when Connect makes a new client.
 */
using System;
using System.Collections;
using core.drataTo.Network;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Requests;
using UnityEngine;

namespace nFury.Utils.Core
{
    /// <summary>
    /// Holds the SmartFox client: connects to serverName:serverPort, sends requests, delivers the
    /// client's queued events every frame and hands each one on as a plain C# event.
    /// </summary>
    public class Connector : MonoBehaviour
    {
        public string serverName;
        public int serverPort;
        public string zone;
        public bool debug;

        protected SmartFox smartFox;

        public event Action<bool> OnConnectionEvent;
        public event Action<string> OnConnectionLostEvent;
        public event Action<User, ISFSObject> OnLoginEvent;
        public event Action<int, string> OnLoginErrorEvent;
        public event Action<Room> OnRoomJoinEvent;
        public event Action<Room, User> OnUserEnterRoomEvent;
        public event Action<Room, User> OnUserExitRoomEvent;
        public event Action<User, ArrayList> OnUserVariablesUpdateEvent;
        public event Action<string, ISFSObject> OnExtensionResponseEvent;
        public event Action<int> OnPingPongEvent;

        // The connection lives on through every level load.
        void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Each connect starts a fresh client with the regular listeners; CONNECTION reports the result.
        /// </summary>
        public void Connect()
        {
            smartFox = new SmartFox(debug);
            // Registering before calling Connect means the CONNECTION result cannot arrive before
            // its handler exists.
            RegisterEvent();
            smartFox.Connect(serverName, serverPort);
        }

        public bool IsConnected()
        {
            return smartFox != null && smartFox.IsConnected;
        }

        public void Disconect()
        {
            // Does nothing when no client exists or it is not connected.
            if (IsConnected())
            {
                smartFox.Disconnect();
            }
        }

        public void SendSystemRequest(IRequest request)
        {
            // Both send methods need Connect to have run first, because before that smartFox is
            // null.
            smartFox.Send(request);
        }

        public void SendExtensionRequest(BaseReq request)
        {
            // GetParams is called once, and the same object is both logged and sent.
            ISFSObject param = request.GetParams();
            if (debug)
            {
                Debug.Log("Send " + request.cmdId + " " + param.ToJson());
            }
            smartFox.Send(new ExtensionRequest(request.cmdId, param));
        }

        /// <summary>
        /// Replaces whatever listeners the current client has with the regular ones.
        /// </summary>
        protected void RegisterEvent()
        {
            // Clearing first keeps a handler from being added twice to the same client.
            smartFox.RemoveAllEventListeners();
            // Each handler casts the event's Params entries to the types the C# events carry, and
            // ?. skips raising an event that has no subscribers.
            smartFox.AddEventListener(SFSEvent.CONNECTION, evt => OnConnectionEvent?.Invoke((bool)evt.Params["success"]));
            smartFox.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
            smartFox.AddEventListener(SFSEvent.LOGIN, evt => OnLoginEvent?.Invoke((User)evt.Params["user"], (ISFSObject)evt.Params["data"]));
            // The error code is unboxed as short, then widened to int for the event.
            smartFox.AddEventListener(SFSEvent.LOGIN_ERROR, evt => OnLoginErrorEvent?.Invoke((short)evt.Params["errorCode"], (string)evt.Params["errorMessage"]));
            smartFox.AddEventListener(SFSEvent.ROOM_JOIN, evt => OnRoomJoinEvent?.Invoke((Room)evt.Params["room"]));
            smartFox.AddEventListener(SFSEvent.USER_ENTER_ROOM, evt => OnUserEnterRoomEvent?.Invoke((Room)evt.Params["room"], (User)evt.Params["user"]));
            smartFox.AddEventListener(SFSEvent.USER_EXIT_ROOM, evt => OnUserExitRoomEvent?.Invoke((Room)evt.Params["room"], (User)evt.Params["user"]));
            smartFox.AddEventListener(SFSEvent.USER_VARIABLES_UPDATE, evt => OnUserVariablesUpdateEvent?.Invoke((User)evt.Params["user"], (ArrayList)evt.Params["changedVars"]));
            smartFox.AddEventListener(SFSEvent.EXTENSION_RESPONSE, evt => OnExtensionResponseEvent?.Invoke((string)evt.Params["cmd"], (ISFSObject)evt.Params["params"]));
            smartFox.AddEventListener(SFSEvent.PING_PONG, evt => OnPingPongEvent?.Invoke((int)evt.Params["lagValue"]));
        }

        protected void OnConnectionLost(BaseEvent evt)
        {
            OnConnectionLostEvent?.Invoke((string)evt.Params["reason"]);
        }

        void Update()
        {
            if (smartFox != null)
            {
                // Without this call the client's queued events would never reach the handlers
                // registered in RegisterEvent.
                smartFox.ProcessEvents();
            }
        }
    }
}
