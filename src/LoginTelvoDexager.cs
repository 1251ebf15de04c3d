/*
 * Drives the login flow and keeps its state. Login settles the user name and password, which can
 * be passed in, saved in PlayerPrefs or generated. It can first run SendAuthenticate on the
 * platform's ILogin to obtain a token, then stores a SendConnection handle and calls
 * SendConnection. SendConnection opens the socket to the selected server, or asks for a re-login
 * if one is already open. UpdateGameServerInfo has to run before a server can be chosen, because
 * it fills the server list and picks the default or last-saved server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.TelroLio;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.login;
using rot.net;
using rot.net.model;
using rot.utils;
using UnityEngine;

/// <summary>
/// Holds the login identity, saved credentials in PlayerPrefs, the server list and the chosen
/// server; the constructor registers the instance with Service, so later
/// Service.Get&lt;LoginTelvoDexager&gt;() calls reach it.
/// </summary>
public class LoginTelvoDexager
{
    /// <summary>
    /// These three fields are written by SetNewLogin each time SendConnection runs, and
    /// GetLoginParameter and LoginType read them.
    /// </summary>
    public string           userName;
    public string           password;
    public ILogin           iLogin;
    /// <summary>
    /// Set together with accessToken when authentication yields a token. SocialTokenImpl later
    /// overwrites only accessToken, so this keeps the token from authentication.
    /// </summary>
    public string           accessTokenBeforeLoginYoYo;
    public string           yoyoToken;

    public SaveSelectUserDataSource selectUserDataSource;
    /// <summary>
    /// Null until UpdateGameServerInfo sets it, or until GetCurrentSelectServer resolves it from
    /// the saved server name.
    /// </summary>
    private SocketData currentSelectServer;

    private string m_accessTOken;
    private rot.net.SocialToken st;

    /// <summary>
    /// Null until Login reaches its connect step, so sendConnection() returns null before the first
    /// login.
    /// </summary>
    private rot.net.SendConnection sc;
    
    private List<SocketData> serverList = new List<SocketData>();

    public LoginTelvoDexager()
    {
        Service.Set(this);
        // The token handle writes back into this instance's accessToken.
        st = new SocialTokenImpl(this);
    }

    public string accessToken {
        get {
            return m_accessTOken;
        }
        set {
            m_accessTOken = value;
        }
    }
    
    public rot.net.SocialToken socialToken() {
        return st;
    }
    
    public rot.net.SendConnection sendConnection() {
        return sc;
    }
    
    public GameServerInfo gameServerInfo;

    private void SetNewLogin(string userName, string password, ILogin login)
    {
        this.userName = userName;
        this.password = password;
        this.iLogin = login;
    }

    /// <summary>
    /// Builds a fresh ILogin for the current LoginType and logs it out, rather than using iLogin.
    /// It then wipes the saved name, password and login mode, which makes HasAutoLoginData false.
    /// </summary>
    public void Logout()
    {
        ILogin loginSystem = GetLoginPlatform(LoginType);
        loginSystem.Logout();
        ClearSaveUserName();
        ClearSavePassword();
        ClearAutoLoginMode();
    }

    /// <summary>
    /// Derived from the runtime type of iLogin. A null iLogin, and any type not listed here, count
    /// as Guest.
    /// </summary>
    public LoginType LoginType
    {
        get
        {
            if (iLogin == null)
            {
                return LoginType.Guest;
            }
            
            if (iLogin is FaceboookLogin)
            {
                return LoginType.Facebook;
            }

            if (iLogin is GoogleLogin)
            {
                return LoginType.Google;
            }

            if (iLogin is TelroLioLogin)
            {
                return LoginType.TelroLios;
            }

            return LoginType.Guest;
        }
    }

    public string GetUserNameSave()
    {
        return PlayerPrefs.GetString(PlayerPrefsX.USER_NAME, string.Empty);
    }

    public string GetPasswordSave()
    {
        return PlayerPrefsX.GetString(PlayerPrefsX.USER_PASSWORD, string.Empty);
    }

    /// <summary>
    /// True only when a login mode was saved and auto login is enabled both in the game init config
    /// and in the dev tools settings.
    /// </summary>
    public bool HasAutoLoginData()
    {
        string loginMode = PlayerPrefsX.GetString(PlayerPrefsX.LOGIN_MODE, string.Empty);
        return !(string.IsNullOrEmpty(loginMode)) && (Service.Get<ConfigManager>().GetGameInitConfig().enableAutoLogin && ScriptableObjectData.devTools.enableAutoLogin);
    }

    public bool IsAutoGenerateUserName()
    {
        // Defaults to true when the key was never saved.
        bool test = PlayerPrefsX.GetBool(PlayerPrefsX.AUTO_GENERATE_USERNAME, true);
        return test;
    }

    public void ClearAutoLoginMode()
    {
        PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, string.Empty);
    }

    public void ClearSaveUserName()
    {
        PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
    }

    public void ClearSavePassword()
    {
        PlayerPrefsX.SetString(PlayerPrefsX.USER_PASSWORD, string.Empty);
    }

    public bool HasAgreeTermOfService()
    {
        bool agree = false;
		return PlayerPrefsX.GetBool(PlayerPrefsX.TERM_OF_SERVICE, agree);
    }

    /// <summary>
    /// Rebuilds serverList from gServerInfo.servers, which must be non-null, and then chooses the
    /// current server. The default comes from bootstrap.serverSelectId. The saved choice wins only
    /// when it matches a server id and server choosing is enabled. For example, if the saved name
    /// matches no id, the default is used.
    /// </summary>
    public void UpdateGameServerInfo(GameServerInfo gServerInfo)
    {
        this.gameServerInfo = gServerInfo;
        SocketData[] servers = gameServerInfo.servers;
        // A new list is made, so a list returned earlier by GetServerList keeps the old entries.
        serverList = new List<SocketData>();
        for (int i = 0; i < servers.Length; i++)
        {
            var socketData = servers[i];
            serverList.Add(socketData);
        }


        SocketData currentDefaultServer = gServerInfo.FindServerById(servers, gServerInfo.bootstrap.serverSelectId);

        SocketData lastSelected = GetLastSelectedServer();

        bool enableChooseServer = Service.Get<ConfigManager>().GetGameInitConfig().enableChooseServer;
        if (lastSelected == null || (!enableChooseServer)) {
            SetCurrentSelectServer(currentDefaultServer);
        }
        else {
            SetCurrentSelectServer(lastSelected);
        }
    }
    
    public List<SocketData> GetServerList()
    {
        return serverList;
    }

    public void SetSelectedServer(string name)
    {
        PlayerPrefsX.SetString(PlayerPrefsX.SELECTED_SERVER_NAME, name);
    }

    public string GetSelectedServer()
    {
        return PlayerPrefsX.GetString(PlayerPrefsX.SELECTED_SERVER_NAME, string.Empty);
    }

    public void SetCurrentSelectServer(SocketData socketData)
    {
        currentSelectServer = socketData;
    }

    /// <summary>
    /// Falls back to matching the saved selected-server string against each server id. If nothing
    /// matches, it stays null and the search runs again on the next call.
    /// </summary>
    public SocketData GetCurrentSelectServer()
    {
        if (currentSelectServer == null)
        {
            for (int i = 0; i < GetServerList().Count; i++)
            {
                if (GetSelectedServer() == GetServerList()[i].id)
                {
                    currentSelectServer = GetServerList()[i];
                    break;
                }
            }
        }

        return currentSelectServer;
    }

    /// <summary>
    /// Returns null when the server list is empty or no id equals the saved string.
    /// </summary>
    public SocketData GetLastSelectedServer()
    {
        string lastServer = Service.Get<LoginTelvoDexager>().GetSelectedServer();
        List<SocketData> serverList = Service.Get<LoginTelvoDexager>().GetServerList();
        for (int i = 0; i < serverList.Count; i++)
        {
            if (serverList[i].id == lastServer)
            {
                return serverList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Records the credentials, then needs a scene object named "Connector" with a ROTConnector.
    /// Without a socket it dispatches the init signal with the server's ip and port. With one it
    /// dispatches a re-login. With no server it runs noServerCallBack.
    /// </summary>
    public void SendConnection(string userName, string password, ILogin loginData, EventDelegate noServerCallBack)
    {
        DLog.Log("Send connection: " + userName + " " + loginData);
        Service.Get<LoginTelvoDexager>().SetNewLogin(userName, password, loginData);

        ROTConnector connector = GameObject.Find("Connector").GetComponent<ROTConnector>();
        SocketData socketData = Service.Get<LoginTelvoDexager>().GetCurrentSelectServer();

        if (socketData != null)
        {
            if (!connector.IsConnected()) {
                Service.Get<SignalManager>().initNetworkConnectionSignal.Dispatch(socketData.ip, socketData.port);
            }
            else {
                Service.Get<SignalManager>().reLoginSignal.Dispatch();
            }
        }
        else
        {
            noServerCallBack.Execute();
        }
    }

    /// <summary>
    /// Enum.Parse throws on an empty or unknown saved mode, so this should only be called after
    /// HasAutoLoginData returns true. Login then resolves the name and password again by itself.
    /// </summary>
    public void SendAutoConnection()
    {
        Service.Get<GameStaticData>().isCheckPrepareDataLogin = true;
        LoginType type = (LoginType) Enum.Parse(typeof (LoginType), PlayerPrefsX.GetString(PlayerPrefsX.LOGIN_MODE, string.Empty));


        string uname = string.IsNullOrEmpty(GetUserNameSave()) ? GenerateUserName() : GetUserNameSave();
        string pw = GetPasswordSave();
        EventDelegate onAuthenticateSuccess = new EventDelegate(() => {
            EventDelegate. Callback eventStack = () =>
            {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Empty, LocalizationText.CANT_FIND_SERVER, null));
            };
            EventDelegate noServerCallBack = new EventDelegate(eventStack);

            SendConnection(uname, pw, GetLoginPlatform(type), noServerCallBack);
        });

        Login(type, true);
    }

    /// <summary>
    /// Marks INIT_SOCIAL as pending, initialises the platform, then authenticates. On success it
    /// waits for a token and runs onConnectSuccess. On failure it reopens the platform chooser when
    /// on the login scene and shows a tooltip.
    /// </summary>
    public void SendAuthenticate(LoginType type, EventDelegate onConnectSuccess, string userName, string passWord)
    {
        ILogin login = GetLoginPlatform(type);
        Service.Get<WaitResponseManager>().OnSendRequest(WaitResponseManager.INIT_SOCIAL);
        
        login.Init(() => {
            Action<bool> initCallback = delegate(bool success) {
                Service.Get<WaitResponseManager>().OnServerResponse(WaitResponseManager.INIT_SOCIAL);
                if (success) {
                    Action<string> tokenCallback = delegate(string token) {
                        accessToken = token;
                        accessTokenBeforeLoginYoYo = token;
                        onConnectSuccess.Execute();
                    };
                    RotCoroutiner.StartCoroutine(GetToken(login, tokenCallback));
                }
                else {
                    if (Service.Get<GameStaticData>().currentScene == SceneType.LOGIN) {
                        Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
                    }
                    // Prefers the platform's own message, else a localisation key built from the
                    // type, e.g. Facebook gives "LOGIN_FACEBOOK_ERROR".
                    string error = string.IsNullOrEmpty(login.ErrorMessage()) ? Localization.Get("LOGIN_" + type.ToString().ToUpper() + "_ERROR") : login.ErrorMessage();
                    Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(error, Vector3.zero, null));
                }
            };

            login.Authenticate(initCallback, userName, passWord);
        });
    }

    /// <summary>
    /// Frame time accumulated while waiting for a token, reset at the start of each GetToken.
    /// </summary>
    private float timeGetToken = 0;
    
    /// <summary>
    /// Polls login.GetToken() once per frame for up to 3 seconds of frame time. Time below the
    /// limit means the token appeared. Otherwise an error popup is shown whose button logs out and
    /// reopens the platform chooser.
    /// </summary>
    private IEnumerator GetToken(ILogin login, Action<string> callback)
    {
        timeGetToken = 0;
        float maxTime = 3f;
        while (string.IsNullOrEmpty(login.GetToken()) && timeGetToken < maxTime)
        {
            timeGetToken += Time.deltaTime;
            yield return null;
        }

        if (timeGetToken < maxTime)
        {
            callback.Invoke(login.GetToken());
        }
        else
        {
            string text = LocalizationText.LOGIN_ERROR_TRY_AGAIN_ANOTHER_ACCOUNT;
            EventDelegate del = new EventDelegate(() => {
                login.Logout();
                Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
            });
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(text, LocalizationText.OK, del));
        }
    }

    /// <summary>
    /// Returns a new instance on every call. Guest and any unlisted type get GuestLogin.
    /// </summary>
    public ILogin GetLoginPlatform(LoginType type)
    {
        switch (type)
        {
            case LoginType.Facebook:
                return new FaceboookLogin();
            case LoginType.Google:
                return new GoogleLogin();
            case LoginType.TelroLios:
                return new TelroLioLogin();
        }

        return new GuestLogin();
    }


    /// <summary>
    /// Types not listed here report false.
    /// </summary>
    public bool IsEnableLoginMode(LoginType type)
    {
        GameInitConfig config = Service.Get<ConfigManager>().GetGameInitConfig();
        switch (type)
        {
            case LoginType.Facebook:
                return config.enableFacebook;
            case LoginType.Google:
                return config.enableGoogle;
            case LoginType.Guest:
                return config.enableGuest;
            case LoginType.TelroLios:
                return config.isLoginWithTelroLio;
        }
        return false;
    }

    /// <summary>
    /// The name is taken from the userName argument, then the saved name, then a generated one. The
    /// password is taken from the argument, except that "!" means an empty password, and falls back
    /// to the saved one when the argument is null or empty. With authenticate false the platform
    /// step is skipped and the current accessToken is used.
    /// </summary>
    public void Login(LoginType type, bool authenticate, string userName = null, string password = null) {
        string uname = string.IsNullOrEmpty(userName) ? (string.IsNullOrEmpty(GetUserNameSave()) ? GenerateUserName() : GetUserNameSave()) : userName;
        string pw = string.IsNullOrEmpty(password) ? GetPasswordSave() : ((password == "!") ? string.Empty : password);
        EventDelegate callback = new EventDelegate(() => {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Empty, LocalizationText.CANT_FIND_SERVER, null));
        });

        EventDelegate onConnectSuccess = new EventDelegate(() => {
            // Stored before connecting so that sc.sendConnection() can later repeat this connect
            // with the same name, password and type.
            sc = new SendConnectionImpl(uname, pw, type, this);
            SendConnection(uname, pw, GetLoginPlatform(type), callback);
        });

        EventDelegate onAuthenticateSuccess = new EventDelegate(() => {
            onConnectSuccess.Execute();
        });

        if (authenticate)
        {
            SendAuthenticate(type, onAuthenticateSuccess, uname, pw);
        }
        else
        {
            onConnectSuccess.Execute();
        }
    }

    private string GenerateUserName()
    {
        NameSource type = Service.Get<ConfigManager>().GetGameInitConfig().GetNameSource();
        // Uses the device identifier or a random name of length 12, depending on the configured
        // name source.
        return type == NameSource.DeviceUniqueIdentifier ? SystemInfo.deviceUniqueIdentifier : Utils.RandomUserName(12);
    }

    /// <summary>
    /// Builds the server login parameter from the values stored by the latest SendConnection. The
    /// guest parameter carries no token.
    /// </summary>
    public ILoginParameter GetLoginParameter()
    {
        LoginType type = Service.Get<LoginTelvoDexager>().LoginType;
        string uname = Service.Get<LoginTelvoDexager>().userName;
        string passWord = Service.Get<LoginTelvoDexager>().password;
        string token = Service.Get<LoginTelvoDexager>().accessToken;

        DLog.Log("login type --- " + type + "  " + Service.Get<LoginTelvoDexager>().LoginType);
        switch (type)
        {
            case LoginType.Facebook:
                return new FacebookLoginParameter(uname, passWord, token);
            case LoginType.Google:
                return new GoogleLoginParameter(uname, passWord, token);
            case LoginType.TelroLios:
                return new TelroLioLoginParameter(uname, passWord, token);
        }

        return new GuestLoginParameter(uname, passWord);
    }
    
    /// <summary>
    /// Handed out by socialToken() so network code can replace the access token on the owning
    /// instance.
    /// </summary>
    public class SocialTokenImpl : rot.net.SocialToken
    {
        LoginTelvoDexager ldm;
        
        public SocialTokenImpl(LoginTelvoDexager ldm) {
            this.ldm = ldm;
        }

        public void setAccessToken(string token) {
            ldm.accessToken = token;
            GameLog.Log("access token updated");
        }
    }
    
    /// <summary>
    /// Captures the credentials at creation. Each sendConnection call reconnects with a fresh
    /// ILogin for the same type and the same server-not-found popup.
    /// </summary>
    public class SendConnectionImpl : rot.net.SendConnection {

        string uname;
        string pw;
        LoginType type;
        LoginTelvoDexager ldm;
        
        public SendConnectionImpl(string uname, string pw, LoginType type, LoginTelvoDexager ldm) {
            this.uname = uname;
            this.pw = pw;
            this.type = type;
            this.ldm = ldm;
        }

        public void sendConnection() {
            EventDelegate callback = new EventDelegate(() => {
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(string.Empty, LocalizationText.CANT_FIND_SERVER, null));
            });

            ldm.SendConnection(uname, pw, ldm.GetLoginPlatform(type), callback);
        }
    }
    
}
