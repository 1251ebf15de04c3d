/*
 * Compares the account data held on the social network with the guest game account before login,
 * then lets the player choose between them or bind them. Execute first requests the social data;
 * its callback connects a second, temporary connector to the same server and, on success, asks
 * that connector for the guest data. Both results land in socialData and guestData. ValidateData
 * then chooses between a selection popup, a plain login and an account binding, and the temporary
 * connector is destroyed. All replies pass through the single checkUserDataCallBack slot in the
 * request cache, which is reassigned at each stage.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.command.impl;
using UnityEngine;

public class SendCheckUserDataCommand : Command
{
    /// <summary>
    /// Temporary connector on its own GameObject, used for the guest data read and destroyed
    /// afterwards.
    /// </summary>
    private ROTConnector clone;

    private PromptData socialData;

    private PromptData guestData;

    [Inject]
    public CacheServerRequestData CacheServerRequestData { get; set; }

    [Inject]
    public ROTConnector connector { get; set; }

    [Inject]
    public WaitResponseManager WaitResponseManager { get; set; }

    [Inject]
    public OnReadSimplifiedUserDataOutgameSignal onReadSimplifiedUserDataOutgameSignal { get; set; }

    [Inject]
    public OnLoginErrorSignal onLoginErrorSignal { get; set; }

    public override void Execute()
    {
        // A no-op callback holds the shared slot until the next stage replaces it.
        this.CacheServerRequestData.checkUserDataCallBack = data => { };
        GameObject cloneObject = new GameObject();
        clone = cloneObject.AddComponent<ROTConnector>();
        clone.OnConnectionEvent += RotConnectorOnOnConnectionEvent;
        clone.OnLoginErrorEvent += RotConnectorOnOnLoginErrorEvent;

        // Only the first social entry is kept and tagged with the social-network source; an empty
        // result leaves socialData null. The guest connection is opened in either case.
        System.Action<PromptData[]> onSocialData = back =>
        {
            if (back.Length > 0)
            {
                back[0].source = UserDataSource.SocialNetwork.ToString();
                socialData = back[0];
            }
            // Marks a login wait, which RotConnectorOnOnConnectionEvent clears whether or not the
            // connection succeeds.
            WaitResponseManager.OnSendRequest(WaitResponseManager.LOGIN);
            clone.Connect(connector.serverName, connector.serverPort);
        };
        Service.Get<SignalManager>().sendCheckSocialDataSignal.Dispatch(onSocialData);
    }

    /// <summary>
    /// Login errors on the temporary connector carry JSON in their message. The message is cleaned,
    /// parsed as PromptData entries and passed to whichever callback is current, so during the
    /// guest read an error message becomes the guest data.
    /// </summary>
    private void RotConnectorOnOnLoginErrorEvent(int errorCode, string errorMsg)
    {
        DLog.Log("Error code: " + (rot.net.ErrorCode)errorCode + "  " + errorMsg);
        string json = processTextJson(((rot.net.ErrorCode)errorCode).ToString(), errorMsg);
        PromptData[] data = LitJson.JsonMapper.ToObject<PromptData[]>(json);
        this.CacheServerRequestData.checkUserDataCallBack(data);
    }

    private void RotConnectorOnOnConnectionEvent(bool success)
    {
        WaitResponseManager.OnServerResponse(WaitResponseManager.LOGIN);
        if (success)
        {
            SendCheckUserId();
        }
        else
        {
            OnConnectionError();
        }
    }

    private void SendCheckUserId()
    {
        // Replaces the callback so the guest reply is tagged with the guest source and validated,
        // after which the temporary connector is torn down.
        this.CacheServerRequestData.checkUserDataCallBack = back =>
        {
            if (back.Length > 0)
            {
                back[0].source = UserDataSource.Guest.ToString();
                guestData = back[0];
            }
            ValidateData();
            DestroyClone();
        };
        LoginTelvoDexager loginTelvoDexager = Service.Get<LoginTelvoDexager>();
        clone.ReadGuestUserDataOutGame(loginTelvoDexager.userName, loginTelvoDexager.password);
    }

    private void OnConnectionError()
    {
        DestroyClone();
        // Offers a reconnect button that dispatches the re-login signal.
        EventDelegate reconnect = new EventDelegate(() => Service.Get<SignalManager>().reLoginSignal.Dispatch());
        Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.CANT_CONNECT_SERVER, LocalizationText.RE_CONNECT, reconnect));
    }

    /// <summary>
    /// Strips the error code name followed by a colon, then any leading spaces, then the
    /// surrounding single quotes; for example, CODE: '[{...}]' becomes [{...}], ready for JSON
    /// parsing.
    /// </summary>
    private string processTextJson(string param, string errorMsg)
    {
        return errorMsg.Replace(param + ":", string.Empty).TrimStart(' ').TrimStart('\'').TrimEnd('\'');
    }

    private void DestroyClone()
    {
        clone.Disconect();
        UnityEngine.Object.Destroy(clone.gameObject);
    }

    private void ValidateData()
    {
        LoginTelvoDexager loginTelvoDexager = Service.Get<LoginTelvoDexager>();
        DLog.Log("Validate data before login: ");
        GameLog.Log("Social data", socialData);
        GameLog.Log("Game data", guestData);

        // Both accounts exist, so the social entry receives the current access token and both
        // entries are offered in a selection popup.
        if (socialData != null && guestData != null)
        {
            PromptData[] choices = new PromptData[] { socialData, guestData };
            socialData.token = loginTelvoDexager.accessToken;
            Service.Get<SignalManager>().showUserDataSelectionPopupSignal.Dispatch(choices);
        }
        else if (guestData == null)
        {
            // There is no guest data, with or without social data, so the access token from before
            // the YoYo login is restored and a normal login follows.
            loginTelvoDexager.accessToken = loginTelvoDexager.accessTokenBeforeLoginYoYo;
            loginTelvoDexager.Login(loginTelvoDexager.LoginType, false, loginTelvoDexager.userName, loginTelvoDexager.password);
        }
        else if (socialData == null)
        {
            // Only guest data exists, so the game account is bound to the social login. On success
            // the stored user name is cleared, the login mode saved and a login without
            // credentials started; on failure an error popup leads to the platform choice.
            System.Action onBound = () =>
            {
                PlayerPrefsX.SetString(PlayerPrefsX.USER_NAME, string.Empty);
                PlayerPrefsX.SetString(PlayerPrefsX.LOGIN_MODE, loginTelvoDexager.LoginType.ToString());
                loginTelvoDexager.accessToken = loginTelvoDexager.accessTokenBeforeLoginYoYo;
                loginTelvoDexager.Login(loginTelvoDexager.LoginType, false, null, null);
            };
            System.Action<string> onBindError = message =>
            {
                EventDelegate choosePlatform = new EventDelegate(() => Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch());
                Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(message, LocalizationText.OK, choosePlatform));
            };
            Service.Get<SignalManager>().bindGameAccountToSocialSignal.Dispatch(new BindGameAccountToSocialParameter(loginTelvoDexager.LoginType, false, onBound, onBindError));
        }
    }
}
