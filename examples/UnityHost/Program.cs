using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using drataTo.Utils.Core;
using rot.main;
using rot.main.login;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using strange.extensions.context.impl;
using UnityEngine;

namespace UnityHost
{
    // Does Unity's part for the game: makes the start scene's objects, runs frames, answers the
    // server stand-in where the start needs an answer. What the program logs goes to the console.
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "map")
            {
                MapData map = Host.StartMapEditor(Host.SampleMap);
                Console.WriteLine("UnityHost: map " + map.mapName + " loaded, " + map.lengthX + "x" + map.lengthZ);
                return 0;
            }
            GameServer server = Host.StartGame();
            UserData user = Service.Get<UserData>();
            foreach (GameServer.Request request in server.Requests) Console.WriteLine("UnityHost: the game asked the server " + request.Command + " " + request.Params.ToJson());
            Console.WriteLine("UnityHost: logged in as " + server.Logins[0].UserName + " (" + server.Logins[0].Params.GetUtfString("loginMode") + "), user data of " + (user == null ? "nobody" : user.name));
            server.Stop();
            return user == null ? 1 : 0;
        }
    }

    public static class Host
    {
        public const string SampleMap = "EditorSample";
        public const string GuestName = "unityhost-guest";

        // What each level's scene holds: the prefabs (under Resources) of its root objects, made when
        // the engine reports the level loaded, as Unity makes a scene's objects.
        public static readonly System.Collections.Generic.Dictionary<string, string[]> SceneRoots =
            new System.Collections.Generic.Dictionary<string, string[]>
            {
                // The battle scenes: the camera rig and the HUD set-up the battle's units and interface hang under.
                { "PvPArena", new[] { "Scenes/PvPArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig" } },
                { SceneConstants.BATTLE, new[] { "Scenes/BattleArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig" } },
                { "TowerArena", new[] { "Scenes/TowerArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig", "Scenes/TowerArena/TowerArenaStart" } },
            };

        static void MakeScene(string level)
        {
            if (!SceneRoots.TryGetValue(level, out string[] prefabs)) return;
            foreach (string prefab in prefabs)
                UnityEngine.Object.Instantiate(Resources.Load(prefab)).name = System.IO.Path.GetFileName(prefab);
        }

        // Runs frames until done holds, at most maxFrames of them; says whether it came to hold.
        public static bool RunUntil(Func<bool> done, int maxFrames = 3000)
        {
            for (int i = 0; i < maxFrames && !done(); i++) EngineLoop.RunFrame();
            return done();
        }

        // The start scene holds the connector and the context view; the context runs START. Then the
        // player picks a guest login, the server stand-in at the configured address takes it and
        // sends the user data, as the game's server sets it on a login.
        public static GameServer StartGame()
        {
            Application.sceneLoading += MakeScene;
            MakeTools();
            // The context's scene stays through every level load: its root keeps itself.
            Transform app = new GameObject("MainContext").AddComponent<ApplicationController>().transform;
            ROTConnector connector = new GameObject("Connector").AddComponent<ROTConnector>();
            connector.zone = "rot";
            connector.transform.parent = app;
            new GameObject("MainBoostrap").AddComponent<MainBoostrap>().transform.parent = app;
            // START's last step registers the effect paths.
            if (!RunUntil(() => Service.Get<EffectPathManager>() != null))
                throw new InvalidOperationException("START did not reach its end");
            SocketData address = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
            GameServer server = GameServer.Listen(address.ip, address.port);
            Console.WriteLine("UnityHost: START ran to its end; the server stand-in listens on " + address.ip + ":" + address.port);
            Service.Get<LoginTelvoDexager>().Login(LoginType.Guest, false, GuestName, "!");
            if (!RunUntil(() => server.Logins.Count > 0)) throw new InvalidOperationException("no login reached the server");
            Console.WriteLine("UnityHost: the server takes the login of " + server.Logins[0].UserName + " and sends its user data");
            server.PushUserVariable("UserData", ToSFSObject(JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GuestUserData.json"))).RootElement));
            RunUntil(() => Service.Get<UserData>() != null, 100);
            return server;
        }

        // The map editor's scene holds its context view; what its input view does is done here: name
        // the map to edit and ask for it to be loaded.
        public static MapData StartMapEditor(string mapName)
        {
            MakeTools();
            MapBoostrap view = new GameObject("MapBoostrap").AddComponent<MapBoostrap>();
            EngineLoop.RunFrame();
            Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData").mapName = mapName;
            ((MVCSContext)view.context).injectionBinder.GetInstance<LoadMapSignal>().Dispatch();
            EngineLoop.RunFrame();
            return Artemis.System.EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
        }

        // A scene's tools object publishes the build's assets (each at its defaults) when it wakes.
        static void MakeTools()
        {
            GameObject tools = new GameObject("ScriptableObjectController");
            tools.SetActive(false);
            ScriptableObjectController controller = tools.AddComponent<ScriptableObjectController>();
            foreach (FieldInfo f in typeof(ScriptableObjectController).GetFields()) f.SetValue(controller, tools.AddComponent(f.FieldType));
            tools.SetActive(true);
        }

        // The server's data as SmartFox carries it: objects, arrays, numbers, text and flags.
        static ISFSObject ToSFSObject(JsonElement json)
        {
            SFSObject obj = new SFSObject();
            foreach (JsonProperty p in json.EnumerateObject())
            {
                JsonElement v = p.Value;
                if (v.ValueKind == JsonValueKind.Object) obj.PutSFSObject(p.Name, ToSFSObject(v));
                else if (v.ValueKind == JsonValueKind.String) obj.PutUtfString(p.Name, v.GetString());
                else if (v.ValueKind == JsonValueKind.True || v.ValueKind == JsonValueKind.False) obj.PutBool(p.Name, v.GetBoolean());
                else if (v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i)) obj.PutInt(p.Name, i);
                else if (v.ValueKind == JsonValueKind.Number) obj.PutLong(p.Name, v.GetInt64());
                else if (v.ValueKind == JsonValueKind.Array && v.EnumerateArray().Any(e => e.ValueKind == JsonValueKind.Number))
                    obj.PutIntArray(p.Name, v.EnumerateArray().Select(e => e.GetInt32()).ToArray());
                else if (v.ValueKind == JsonValueKind.Array && v.EnumerateArray().Any(e => e.ValueKind == JsonValueKind.String))
                    obj.PutUtfStringArray(p.Name, v.EnumerateArray().Select(e => e.GetString()).ToArray());
                else if (v.ValueKind == JsonValueKind.Array)
                {
                    SFSArray array = new SFSArray();
                    foreach (JsonElement e in v.EnumerateArray()) array.AddSFSObject(ToSFSObject(e));
                    obj.PutSFSArray(p.Name, array);
                }
            }
            return obj;
        }
    }
}
