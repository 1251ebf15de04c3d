// Stand-in for the Unity engine: WWW downloads, from file: URLs and from this machine only
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : YieldInstruction
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<byte[]> task;
        AssetBundle bundle;

        public string url { get; }

        public WWW(string url)
        {
            this.url = url;
            task = Fetch(url);
        }

        static Task<byte[]> Fetch(string url)
        {
            try
            {
                var uri = new Uri(url);
                if (uri.IsFile) return Task.FromResult(File.ReadAllBytes(uri.LocalPath));
                if ((uri.Scheme == "http" || uri.Scheme == "https") && (uri.IsLoopback || uri.Host == Dns.GetHostName()))
                    return http.GetByteArrayAsync(uri);
                return Task.FromException<byte[]>(new InvalidOperationException("Cannot resolve destination host (only file: and this machine's URLs are fetched)"));
            }
            catch (Exception e) { return Task.FromException<byte[]>(e); }
        }

        public bool isDone { get { return task.IsCompleted; } }
        internal override bool Waiting { get { return !isDone; } }
        /// <summary>
        /// Progress jumps from 0 to 1 on completion, with none of the fractional values Unity
        /// reports while a download runs.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }

        public string error
        {
            get
            {
                if (!task.IsCompleted || !task.IsFaulted) return null;
                Exception e = task.Exception.GetBaseException();
                return e is HttpRequestException h && h.StatusCode.HasValue ? (int)h.StatusCode + " " + h.StatusCode : e.Message;
            }
        }

        public byte[] bytes { get { return isDone && !task.IsFaulted ? task.Result : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF'); } }

        // A downloaded bundle holds one asset here: the download itself, as a text asset.
        public AssetBundle assetBundle
        {
            get { return bundle ?? (bundle = new AssetBundle(new TextAsset(bytes) { name = Path.GetFileNameWithoutExtension(new Uri(url).AbsolutePath).Split('.')[0] })); }
        }

        public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
    }

    public class AssetBundle : Object
    {
        readonly TextAsset asset;
        internal AssetBundle(TextAsset asset) { this.asset = asset; }

        public Object[] LoadAll() { return new Object[] { asset }; }
        /// <summary>
        /// The name is never checked: Unity looks the asset up by name, but here any name returns
        /// the one asset whenever its type fits.
        /// </summary>
        public Object Load(string name, Type type) { return type.IsInstanceOfType(asset) ? asset : null; }
        public void Unload(bool unloadAllLoadedObjects) { if (unloadAllLoadedObjects) asset.destroyed = true; }
    }
}
