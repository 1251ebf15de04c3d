// Stand-in for the SmartFox client API: the client, talking to the in-process server stand-in (GameServer).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Requests;

namespace Sfs2X
{
    public class SmartFox
    {
        readonly Dictionary<string, List<EventListenerDelegate>> listeners = new Dictionary<string, List<EventListenerDelegate>>();
        readonly Queue<BaseEvent> events = new Queue<BaseEvent>();
        readonly Stopwatch lagClock = new Stopwatch();
        GameServer server;
        int lagInterval;

        public SmartFox(bool debug) { Debug = debug; }

        public bool Debug { get; private set; }
        public bool IsConnected { get { return server != null; } }
        public User MySelf { get; internal set; }
        // The server hands each connection a token of its own; null while not connected.
        public string SessionToken { get; private set; }

        public void AddEventListener(string type, EventListenerDelegate listener)
        {
            List<EventListenerDelegate> list;
            if (!listeners.TryGetValue(type, out list)) listeners[type] = list = new List<EventListenerDelegate>();
            list.Add(listener);
        }

        public void RemoveAllEventListeners() { listeners.Clear(); }

        // Connects when a server stand-in listens on host:port; either way CONNECTION says how it went.
        public void Connect(string host, int port)
        {
            server = GameServer.Find(host, port);
            if (server == null)
            {
                Raise(SFSEvent.CONNECTION, "success", false, "errorMessage", "Connection failed: nothing listens on " + host + ":" + port);
                return;
            }
            server.Accept(this);
            SessionToken = Guid.NewGuid().ToString("N");
            Raise(SFSEvent.CONNECTION, "success", true);
        }

        public void Disconnect() { Lose("manual"); }

        // A request sent without a connection is dropped.
        public void Send(IRequest request)
        {
            if (server != null) server.Handle(this, request);
        }

        // The lag monitor reports every interval seconds; an in-process round trip takes no time.
        public void EnableLagMonitor(bool enabled, int interval, int queueSize)
        {
            lagInterval = interval;
            if (enabled) lagClock.Restart(); else lagClock.Reset();
        }

        // Delivers the queued events to their listeners, on the caller's thread, as the real client does.
        public void ProcessEvents()
        {
            if (lagClock.IsRunning && server != null && lagClock.Elapsed.TotalSeconds >= lagInterval)
            {
                Raise(SFSEvent.PING_PONG, "lagValue", 0);
                lagClock.Restart();
            }
            while (true)
            {
                BaseEvent evt;
                lock (events)
                {
                    if (events.Count == 0) return;
                    evt = events.Dequeue();
                }
                List<EventListenerDelegate> list;
                if (listeners.TryGetValue(evt.Type, out list))
                    foreach (EventListenerDelegate listener in list.ToArray()) listener(evt);
            }
        }

        internal void Raise(string type, params object[] keysAndValues)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            for (int i = 0; i < keysAndValues.Length; i += 2) args[(string)keysAndValues[i]] = keysAndValues[i + 1];
            if (Debug) Console.WriteLine("[SFS] " + type);
            lock (events) events.Enqueue(new SFSEvent(type, args));
        }

        // The connection ends (closed here or dropped by the server) and CONNECTION_LOST gives the reason.
        internal void Lose(string reason)
        {
            if (server == null) return;
            server.Leave(this);
            server = null;
            MySelf = null;
            SessionToken = null;
            Raise(SFSEvent.CONNECTION_LOST, "reason", reason);
        }
    }
}
