// Stand-in for the web side of the game's server: answers the app config, the server list and the static files from the files that ship with it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace GameWeb
{
    // An address answers with the file at its path under Files/ (a static file as named, the others
    // with ".json" added); the server list answers the file of the version asked for, and a version it has no
    // file for with VERSION_NOT_FOUND. A test can make the next answers errors.
    public class WebServer
    {
        readonly HttpListener listener = new HttpListener();
        readonly string folder;
        readonly Queue<int> failures = new Queue<int>();

        // Every address asked for, oldest first.
        public readonly List<string> Requests = new List<string>();

        WebServer(string url, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add(url.TrimEnd('/') + "/");
            listener.Start();
            Task.Run(Serve);
        }

        public static WebServer Listen(string url)
        {
            return new WebServer(url, Path.Combine(AppContext.BaseDirectory, "GameWeb", "Files"));
        }

        // The next request is answered with this HTTP status and no body.
        public void FailNext(int status)
        {
            lock (failures) failures.Enqueue(status);
        }

        public void Stop()
        {
            listener.Stop();
            listener.Close();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                Answer(context);
            }
        }

        void Answer(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.Trim('/');
            lock (Requests) Requests.Add(context.Request.Url.PathAndQuery);
            int status = 200;
            lock (failures) if (failures.Count > 0) status = failures.Dequeue();
            byte[] body = new byte[0];
            if (status == 200)
            {
                if (path == "server_list") path += "/" + context.Request.QueryString["version"];
                string file = Path.Combine(folder, path + (path.StartsWith("static/") ? "" : ".json"));
                if (File.Exists(file)) body = File.ReadAllBytes(file);
                else if (path.StartsWith("server_list/")) body = Encoding.UTF8.GetBytes("{\"error\":1,\"message\":\"VERSION_NOT_FOUND\"}");
                else status = 404;
            }
            context.Response.StatusCode = status;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
