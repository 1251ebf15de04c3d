using System;
using System.Collections.Generic;
using rot.main.sort;
using rot.main.views.chat;
using rot.main.view;
using rot.main.parameter;
using UnityEngine;

namespace rot.main.telvodexager
{
    // What the game keeps between screens while it runs: the scene and modes the player is in,
    // the parameters screens hand on to each other, cached popups and model roots.
    public class GameStaticData
    {
        public SceneType currentScene;
        public string loadingSceneName;
        public bool isInLoadingScene;
        public DungeonMode dungeonMode;
        public Purpose heroInfoTeamID = Purpose.SCENARIO_1;
        public ArenaTeamType arenaTeamType;
        public ChatGroupType curChatGroupType;
        public Reasons currentFeatureTracking;
        public string battleID;
        public string sessionId;
        public bool autoClearMap;
        public bool isChallengeFailed;
        public bool isPvpFastSpeed;
        public bool isShowCam = true;
        public bool IsAutoController;
        public bool IsAutoSkill;
        public bool isNewLogin;
        public bool hasLoginCompleted;
        public bool isCheckPrepareDataLogin;
        public bool isFirstTimeIsInitAssets = true;
        public bool isFirstTimeShowLoginScene = true;
        public bool isFirstTimeShowMainSinceLogin = true;
        public int freeKeyClaim = -1;
        public int screenWidth;
        public int screenHeight;
        public int[] editorSaveDungeonId;
        public string testMonsterId;
        public ReadUserDetailGoal readUserDetailGoal;
        public VisitUserParameter visitUserParameter;
        public ShowTeamFormationParameter showTeamFormationParameter;
        public ShowArenaFormationParameter showArenaFormationParameter;
        public StartPvPParameter startPvPParameter;
        public OverrideMobSpawnParameter overrideMobSpawnParameter;
        public DungeonTeamTelvoDexager dungeonTeamTelvoDexager;
        public ButtonControllerView buttonControllerView;
        public RotJoystick joystick;
        public UIWidget inventoryBound;
        public NFRandom NFRandom = new NFRandom(0);
        public EventDelegate signalWhenBackToSignInScreen;
        /// <summary>Where the asset-version file and the asset bundles are downloaded from.</summary>
        public string staticUrl = string.Empty;
        public InitUIAtlasMode initUIAtlasMode;

        /// <summary>Popups shown once stay here by type, so they are reused.</summary>
        public Dictionary<Type, GameObject> cachePopups = new Dictionary<Type, GameObject>();
        private Dictionary<string, bool> retainCmds = new Dictionary<string, bool>();
        private Dictionary<SortingSource, SaveSortingData> sortingData = new Dictionary<SortingSource, SaveSortingData>();
        private ViewState curViewState;
        private GameObject[] heroInfoModelRoot;
        private GameObject topModel;

        /// <summary>Back to the state of a fresh start (kept: the scene and the caches).</summary>
        public void Reset()
        {
            dungeonMode = DungeonMode.NORMAL;
            heroInfoTeamID = Purpose.SCENARIO_1;
            battleID = null;
            sessionId = null;
            autoClearMap = false;
            isChallengeFailed = false;
            readUserDetailGoal = ReadUserDetailGoal.NONE;
            visitUserParameter = null;
            startPvPParameter = null;
            overrideMobSpawnParameter = null;
            curViewState = ViewState.NONE;
            retainCmds.Clear();
        }

        /// <summary>Null when no popup of the type was shown yet.</summary>
        public GameObject GetCachePopup(Type type)
        {
            GameObject popup;
            cachePopups.TryGetValue(type, out popup);
            return popup;
        }

        public void SetCurViewState(ViewState state)
        {
            curViewState = state;
        }

        /// <summary>A command that loads a model keeps the sequence waiting while it is retained.</summary>
        public void SetRetainCmd(string key, bool isRetain)
        {
            if (isRetain) retainCmds[key] = true;
            else retainCmds.Remove(key);
        }

        public Dictionary<string, bool> GetRetainCmdList()
        {
            return retainCmds;
        }

        public SaveSortingData GetSaveSortingData(SortingSource source)
        {
            SaveSortingData data;
            sortingData.TryGetValue(source, out data);
            return data;
        }

        public void SaveSortingData(SortingSource source, SaveSortingData data)
        {
            sortingData[source] = data;
        }

        /// <summary>Runs once, the next time the sign-in screen finishes loading.</summary>
        public void AddEventWhenBackToSignInScreen(EventDelegate signal)
        {
            signalWhenBackToSignInScreen = signal;
        }

        /// <summary>Hands the waiting event over once: the next return to the screen starts plainly.</summary>
        public EventDelegate GetSignalWhenBackToSignInScreen()
        {
            EventDelegate signal = signalWhenBackToSignInScreen;
            signalWhenBackToSignInScreen = null;
            return signal;
        }

        public string GetStaticUrl()
        {
            return staticUrl;
        }

        public InitUIAtlasMode GetInitUIAtlasMode()
        {
            return initUIAtlasMode;
        }

        public bool IsEnableCheckIn()
        {
            return drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().enableCheckIn;
        }

        public bool IsEnableFirstTopup()
        {
            return drataTo.Utils.Core.Service.Get<ConfigManager>().GetConstantConfig().enableFirstTopup;
        }

        /// <summary>The three places hero models show in (made on first use, kept across scenes).</summary>
        public GameObject[] GetHeroInfoModelRoot()
        {
            if (heroInfoModelRoot == null)
            {
                heroInfoModelRoot = new GameObject[3];
                for (int i = 0; i < heroInfoModelRoot.Length; i++)
                {
                    heroInfoModelRoot[i] = new GameObject("HeroInfoModelRoot" + i);
                    UnityEngine.Object.DontDestroyOnLoad(heroInfoModelRoot[i]);
                }
            }
            return heroInfoModelRoot;
        }

        public GameObject GetTopModel()
        {
            if (topModel == null)
            {
                topModel = new GameObject("TopModel");
                UnityEngine.Object.DontDestroyOnLoad(topModel);
            }
            return topModel;
        }

        public void DisableHeroModel()
        {
            foreach (GameObject root in GetHeroInfoModelRoot()) root.SetActive(false);
            GetTopModel().SetActive(false);
        }
    }
}
