// Stand-in for the Unity engine: the running application, level loads and platform facts
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static readonly List<string> levels = new List<string>();
        static readonly List<KeyValuePair<string, AsyncOperation>> pending = new List<KeyValuePair<string, AsyncOperation>>();
        static string dataDir;

        // Scenes are not built: a load records the level; on the next frame the old scene's objects
        // (but those kept by DontDestroyOnLoad) go, the host makes the new level's objects
        // (sceneLoading), and every script hears OnLevelWasLoaded.
        public static event Action<string> sceneLoading;
        public static string loadedLevelName { get; private set; } = "";

        public static void LoadLevel(string name) { Queue(name, false); }
        // By index: the level loaded index-th first (0 is the start scene).
        public static void LoadLevel(int index) { Queue(index < levels.Count ? levels[index] : index.ToString(), false); }
        public static AsyncOperation LoadLevelAsync(string name) { return Queue(name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Queue(name, true); }

        static AsyncOperation Queue(string name, bool additive)
        {
            var op = new AsyncOperation { additive = additive };
            pending.Add(new KeyValuePair<string, AsyncOperation>(name, op));
            return op;
        }

        internal static void FrameStart()
        {
            foreach (var p in pending.ToArray())
            {
                pending.Remove(p);
                if (!p.Value.additive)
                    foreach (GameObject g in Engine.objects.ToArray())
                        if (g.transform.parent == null && !g.keepOnLoad) Engine.DestroyNow(g);
                if (!levels.Contains(p.Key)) levels.Add(p.Key);
                loadedLevelName = p.Key;
                p.Value.progress = 1f;
                p.Value.isDone = true;
                sceneLoading?.Invoke(p.Key);
                Engine.ForEach(mb => { if (mb.isActiveAndEnabled) Engine.Call(mb, "OnLevelWasLoaded", levels.IndexOf(p.Key)); });
            }
        }

        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        public static bool isPlaying { get { return true; } }

        public static string persistentDataPath
        {
            get
            {
                if (dataDir == null) Directory.CreateDirectory(dataDir = Path.Combine(Path.GetTempPath(), "rot-persistent"));
                return dataDir;
            }
        }

        // What the program asked the system to open, newest last.
        public static readonly List<string> openedURLs = new List<string>();
        public static void OpenURL(string url) { openedURLs.Add(url); }

        // Quit asks the host to stop; every script hears OnApplicationQuit.
        public static bool quitRequested { get; private set; }
        public static void Quit()
        {
            quitRequested = true;
            Engine.ForEach(mb => Engine.Call(mb, "OnApplicationQuit"));
        }
    }

    public class AsyncOperation : YieldInstruction
    {
        internal bool additive;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
        internal override bool Waiting { get { return !isDone; } }
    }

    public enum RuntimePlatform { WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }
}
