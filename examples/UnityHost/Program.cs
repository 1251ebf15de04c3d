using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using drataTo.Utils.Core;
using GameWeb;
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
            if (args.Length > 0 && (args[0] == "version" || args[0] == "offline"))
            {
                // A start that stops at the sign-in screen's fetches: a build of an older version, or
                // no web server to answer.
                bool went = Host.StartSignIn(args[0] == "version" ? args[1] : null, args[0] == "offline", () =>
                    Service.Get<SignalManager>().showErrorPopupSignal.AddListener(p => Console.WriteLine("UnityHost: the game shows " + Localization.Get(p.content) + " [" + Localization.Get(p.buttonText) + "]")));
                foreach (string url in Application.openedURLs) Console.WriteLine("UnityHost: the game opens " + url);
                Console.WriteLine("UnityHost: the sign-in screen " + (went ? "went on to the start screen" : "stopped there"));
                Host.Web?.Stop();
                return 0;
            }
            GameServer server = Host.StartGame();
            UserData user = Service.Get<UserData>();
            foreach (GameServer.Request request in server.Requests) Console.WriteLine("UnityHost: the game asked the server " + request.Command + " " + request.Params.ToJson());
            Console.WriteLine("UnityHost: logged in as " + server.Logins[0].UserName + " (" + server.Logins[0].Params.GetUtfString("loginMode") + "), user data of " + (user == null ? "nobody" : user.name));
            rot.main.view.UserInfoView badge = UnityEngine.Object.FindObjectOfType<rot.main.view.UserInfoView>();
            Console.WriteLine("UnityHost: level " + Application.loadedLevelName + (badge == null ? "" : ", the main screen's badge shows " + badge.nameLb.text + " / " + badge.levelLb.text));
            foreach (var popup in Service.Get<GameStaticData>().cachePopups)
                if (popup.Value != null && popup.Value.activeSelf) Console.WriteLine("UnityHost: the main screen's first notice is open: " + popup.Key.Name);
            server.Stop();
            Host.Web.Stop();
            return user == null ? 1 : 0;
        }
    }

    public static class Host
    {
        public const string SampleMap = "EditorSample";
        // A guest's name: the device's, as the app config's name source says.
        public static string GuestName { get { return SystemInfo.deviceUniqueIdentifier; } }

        // What each level's scene holds: the prefabs (under Resources) of its root objects, made when
        // the engine reports the level loaded, as Unity makes a scene's objects.
        public static readonly System.Collections.Generic.Dictionary<string, string[]> SceneRoots =
            new System.Collections.Generic.Dictionary<string, string[]>
            {
                { "SigninScreen", new[] { "Scenes/SigninScreen/SceneController", "Scenes/SigninScreen/SignInScreen" } },
                { "Main", new[] { "Scenes/Main/SceneController", "Scenes/Main/MainScreen", "Scenes/Main/UserInfo" } },
                { "MainVisit", new[] { "Scenes/MainVisit/SceneController" } },
                { SceneConstants.WORLD_MAP, new[] { "Scenes/WorldMap/SceneController", "Scenes/WorldMap/ModelContainerRoot", "Scenes/WorldMap/WorldMap", "Scenes/WorldMap/DifficultSelection", "Scenes/WorldMap/MapStarProgress" } },
                { SceneConstants.TEAM_FORMATION, new[] { "Scenes/TeamEditor/TeamEditorStart", "Scenes/TeamEditor/TeamEditor" } },
                { "SelectHero", new[] { "Scenes/SelectHero/SceneController" } },
                { "CrusadeMap", new[] { "Scenes/CrusadeMap/SceneController" } },
                // The battle scenes: the camera rig and the HUD set-up the battle's units and interface hang under.
                { "PvPArena", new[] { "Scenes/PvPArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig", "Scenes/Battle/ChangeSceneMask" } },
                { SceneConstants.BATTLE, new[] { "Scenes/BattleArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig", "Scenes/Battle/ChangeSceneMask" } },
                { "TowerArena", new[] { "Scenes/TowerArena/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig", "Scenes/Battle/ChangeSceneMask", "Scenes/TowerArena/TowerArenaStart" } },
                { CrusadeMapTools.CRUSADE_BATTLE_SCENE, new[] { "Scenes/CrusadeBattle/SceneController", "Scenes/Battle/CameraRoot", "Scenes/Battle/HUDConfig", "Scenes/Battle/ChangeSceneMask", "Scenes/CrusadeBattle/CrusadeBattleStart" } },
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

        // The same, ten milliseconds a frame at least, so that the web fetches are answered within
        // their timeouts, which count frames' time.
        public static bool WaitUntil(Func<bool> done, int maxFrames = 3000)
        {
            return RunUntil(() => { System.Threading.Thread.Sleep(10); return done(); }, maxFrames);
        }

        // The web side of the game's server, answering the sign-in screen's fetches at the address
        // the game's settings give (this machine).
        public static WebServer Web;

        // The start scene holds the connector and the context view (both live on through level
        // loads); the context runs START, then the sign-in level loads, whose screen fetches the app config, the
        // server list and the asset versions. Then the player taps through the terms and the start
        // screen and picks a guest login; the server stand-in at the chosen server's address takes it
        // and sends the user data, as the game's server does on a login, and the game goes on to the
        // main screen.
        public static GameServer StartGame()
        {
            if (!StartSignIn()) throw new InvalidOperationException("the sign-in screen showed neither the terms nor the start screen");
            ConfigManager configs = Service.Get<ConfigManager>();
            GameInitConfig settings = configs.GetGameInitConfig();
            Console.WriteLine("UnityHost: the app config: guest " + settings.enableGuest + ", server choice " + settings.enableChooseServer + ", terms " + settings.enableTermOfService + ", static files at " + Service.Get<GameStaticData>().GetStaticUrl());
            foreach (SocketData s in Service.Get<LoginTelvoDexager>().GetServerList()) Console.WriteLine("UnityHost: server " + s.name + " at " + s.ip + ":" + s.port);
            SocketData address = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();
            GameServer server = GameServer.Listen(address.ip, address.port);
            Console.WriteLine("UnityHost: the server stand-in listens on " + address.ip + ":" + address.port);
            // The player takes a second to read the screen before tapping.
            RunUntil(() => false, 30);
            TermOfServiceContainer terms = UnityEngine.Object.FindObjectOfType<TermOfServiceContainer>();
            if (Shown(terms))
            {
                Console.WriteLine("UnityHost: the terms are shown (" + terms.textTerm.text + "); the player taps to play");
                UICamera.Click(terms.start);
            }
            StartGameContainer start = UnityEngine.Object.FindObjectOfType<StartGameContainer>();
            if (!RunUntil(() => Shown(start = UnityEngine.Object.FindObjectOfType<StartGameContainer>()), 10)) throw new InvalidOperationException("no start screen");
            Console.WriteLine("UnityHost: the start screen shows the server " + start.currentSelectedServer.lb_name.text + "; the player taps start");
            UICamera.Click(start.btn_start.activeSelf ? start.btn_start : start.btn_start2);
            GuestLoginButton guest = null;
            if (!RunUntil(() => Shown(guest = UnityEngine.Object.FindObjectOfType<GuestLoginButton>()), 10)) throw new InvalidOperationException("no guest login in the platform choice");
            Console.WriteLine("UnityHost: the platform choice is shown; the player picks Guest");
            UICamera.Click(guest.gameObject);
            if (!RunUntil(() => server.Logins.Count > 0)) throw new InvalidOperationException("no login reached the server");
            Console.WriteLine("UnityHost: the server takes the login of " + server.Logins[0].UserName + ", answers the config download and sends its user data");
            AnswerConfigDownload(server, 0);
            server.PushUserVariable("UserData", ToSFSObject(JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "GuestUserData.json"))).RootElement));
            // The main screen is up once its loading screen has gone.
            if (!RunUntil(() => Service.Get<UserData>() != null && Shown(UnityEngine.Object.FindObjectOfType<rot.main.view.MainScreenView>()) && UnityEngine.Object.FindObjectOfType<rot.main.view.LoadingScreenView>() == null, 300))
                throw new InvalidOperationException("the main screen did not come up after the login");
            return server;
        }

        // Starts the game up to its sign-in screen's fetches; says whether they led to the terms or
        // the start screen. The web stand-in answers unless offline; version is the build's version.
        public static bool StartSignIn(string version = null, bool offline = false, Action afterStart = null)
        {
            Application.sceneLoading += MakeScene;
            if (!offline) Web = WebServer.Listen(GameServerManager.host);
            MakeTools();
            if (version != null) ScriptableObjectData.buildConfigTool.bundleVersion = version;
            new GameObject("Connector").AddComponent<ROTConnector>().zone = "rot";
            new GameObject("MainBoostrap").AddComponent<MainBoostrap>();
            // START's last step registers the effect paths.
            if (!RunUntil(() => Service.Get<EffectPathManager>() != null))
                throw new InvalidOperationException("START did not reach its end");
            Console.WriteLine("UnityHost: START ran to its end");
            afterStart?.Invoke();
            // The build's next level is the sign-in screen. Its first showing is not behind a loading
            // screen (it completes none then); later returns go through one (LoadSignInSceneCmd).
            Application.LoadLevel("SigninScreen");
            return WaitUntil(() => Shown(UnityEngine.Object.FindObjectOfType<TermOfServiceContainer>()) || Shown(UnityEngine.Object.FindObjectOfType<StartGameContainer>()), 1500);
        }

        static bool Shown(Component c)
        {
            return c != null && c.gameObject.activeInHierarchy;
        }

        // The server's part of the config download: each table the game asks for from the given
        // request on, as the program ships it; says how many were answered.
        public static int AnswerConfigDownload(GameServer server, int from)
        {
            int answered = 0;
            while (RunUntil(() => server.Requests.Skip(from).Any(r => r.Command == "DOWNLOAD_CONFIG"), 10))
            {
                GameServer.Request request = server.Requests.Skip(from).First(r => r.Command == "DOWNLOAD_CONFIG");
                from = server.Requests.IndexOf(request) + 1;
                string name = request.Params.GetUtfString("configName");
                SFSObject reply = new SFSObject();
                reply.PutUtfString("configName", name);
                reply.PutUtfString("content", Resources.Load<TextAsset>("Config/" + name).text);
                server.Respond("DOWNLOAD_CONFIG", reply);
                answered++;
            }
            return answered;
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
