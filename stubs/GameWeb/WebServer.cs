// Stand-in for the web side of the game's server: answers the app config, the server list and the static files from the files that ship with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameWeb
{
    // An address answers with the file at its path under Files/ (a static file as named, the others
    // with ".json" added); the server list answers the file of the version asked for, and a version it
    // has no file for with VERSION_NOT_FOUND. A test can make the next answers errors. Plain HTTP on
    // this machine's loopback; the port can be taken again at once by the next run.
    public class WebServer
    {
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly string folder;
        readonly Queue<int> failures = new Queue<int>();

        // Every address asked for, oldest first.
        public readonly List<string> Requests = new List<string>();

        WebServer(int port, string folder)
        {
            this.folder = folder;
            foreach (IPAddress address in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
            {
                TcpListener listener = new TcpListener(address, port);
                listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                try { listener.Start(); }
                catch (SocketException) when (address.Equals(IPAddress.IPv6Loopback)) { continue; }
                listeners.Add(listener);
                Task.Run(() => Serve(listener));
            }
        }

        public static WebServer Listen(string url)
        {
            return new WebServer(new Uri(url).Port, Path.Combine(AppContext.BaseDirectory, "GameWeb", "Files"));
        }

        // The next request is answered with this HTTP status and no body.
        public void FailNext(int status)
        {
            lock (failures) failures.Enqueue(status);
        }

        public void Stop()
        {
            foreach (TcpListener listener in listeners) listener.Stop();
        }

        async Task Serve(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Answer(client));
            }
        }

        void Answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                if (request.Length < 2) return;
                string target = request[1];
                lock (Requests) Requests.Add(target);
                string[] parts = target.Split(new[] { '?' }, 2);
                string path = Uri.UnescapeDataString(parts[0]).Trim('/');
                int status = 200;
                lock (failures) if (failures.Count > 0) status = failures.Dequeue();
                byte[] body = new byte[0];
                if (status == 200)
                {
                    if (path == "server_list") path += "/" + Query(parts.Length > 1 ? parts[1] : "", "version");
                    string file = Path.Combine(folder, path + (path.StartsWith("static/") ? "" : ".json"));
                    if (File.Exists(file)) body = File.ReadAllBytes(file);
                    else if (path.StartsWith("server_list/")) body = Encoding.UTF8.GetBytes("{\"error\":1,\"message\":\"VERSION_NOT_FOUND\"}");
                    else status = 404;
                }
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " " + (status == 200 ? "OK" : "Error") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        static string Query(string query, string name)
        {
            foreach (string pair in query.Split('&'))
                if (pair.StartsWith(name + "=")) return Uri.UnescapeDataString(pair.Substring(name.Length + 1));
            return "";
        }
    }
}
