/*
 * Shows the player's profile: avatar, name, id, level, experience, build version and server, plus
 * buttons that open other popups by dispatching SignalManager signals. Awake wires the click
 * handlers and sets which buttons are visible, once per instance. Show activates the popup and
 * reloads every value from UserData each time it opens, so the labels match the current state.
 * Logout clears user data through a signal, registers a callback for the sign-in screen and then
 * opens the loading screen; guest accounts must first confirm through a warning popup.
 */
using System;
using rot;
using drataTo.Utils.Core;
using UnityEngine;
using rot.PublisherMaster;
using rot.main.telvodexager;
using rot.main.login;

public class UserInfoPopup : BasePopup
{
    private const float DELAY = 1;
    private float time;
    public UILabel lb_name;
    public UILabel lb_id;
    public UILabel lb_level;
    public UILabel lb_exp;
    public UILabel lb_version;
    public UILabel lb_server;
    public UILabel lb_serverName;

    public UITexture sp_avatar;
    public GameObject btn_rename;
    public GameObject btn_close;
    public GameObject btn_logout;
    public GameObject btn_book;
    public GameObject btn_checkList;
    public GameObject btn_setting;
    public GameObject btn_term;
    public GameObject btn_support;
    public GameObject bookNotify;

    public UITable table;

    /// <summary>
    /// Handlers are added here rather than in Show, so opening the popup many times does not stack
    /// duplicate click handlers.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();

        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_logout).onClick += Logout;
        UIEventListener.Get(btn_book).onClick += ShowBook;
        UIEventListener.Get(btn_checkList).onClick += ShowCheckList;
        UIEventListener.Get(btn_setting).onClick += ShowSetting;
        UIEventListener.Get(btn_term).onClick += ShowTerm;

        // The support button gets a handler only for these two publisher values; for any other
        // publisher it is hidden.
        if (PublisherMaster.Instance.publisher == PublisherEnum.belteVia || PublisherMaster.Instance.publisher == PublisherEnum.TELBEFEN)
        {
            UIEventListener.Get(btn_support).onClick += ShowSupport;
        }
        else
        {
            btn_support.SetActive(false);
        }

        var config = Service.Get<ConfigManager>().GetGameInitConfig();
        NGUITools.SetActiveSelf(btn_term, config.enableTermOfService);

        // Buttons were just shown or hidden, so the table is laid out again to close the gaps left
        // by inactive buttons.
        table.Reposition();

        lb_version.text = LocalizationText.VERSION + ": " + ScriptableObjectData.buildConfigTool.bundleVersion;
        // Logout starts hidden even though its handler is wired above, so activating the button is
        // enough to make logout work.
        NGUITools.SetActiveSelf(btn_logout, false);
    }

    /// <summary>
    /// The object is activated before the labels are filled, and all three refreshes run on every
    /// Show.
    /// </summary>
    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        ShowData();
        BookNotify();
        CheckEnableCheckIn();
    }

    private void CheckEnableCheckIn()
    {
        var show = Service.Get<GameStaticData>().IsEnableCheckIn();
        NGUITools.SetActiveSelf(btn_checkList, show);
    }

    /// <summary>
    /// Turns on the book badge when at least one hero page is unseen. For example, seen flags
    /// [true, false, true] stop the loop at index 1 and show the badge; an empty page array leaves
    /// it hidden.
    /// </summary>
    private void BookNotify()
    {
        rot.net.HeroBookData data = Service.Get<UserData>().heroBookData;
        var show = false;

        for (var i = 0; i < data.heroPages.Length; i++)
        {
            if (!data.heroPages[i].seen)
            {
                show = true;
                break;
            }
        }
        NGUITools.SetActive(bookNotify, show);
    }

    private void ShowData()
    {
        var userData = Service.Get<UserData>();
        var userConfig = Service.Get<ConfigManager>().GetUserDataConfig();

        Utils.GetAvatar(userData.avatar, sp_avatar);

        var level = userData.GetLevel();
        lb_name.text = userData.name;
        lb_level.text = level.ToString();
        lb_id.text = userData.userId;
        // At max level this shows the localized max text. Otherwise it shows current exp over the
        // next level's total, looked up by that level as a string: level 4 with 120 exp reads the
        // "5" entry and gives "120/" plus that total.
        lb_exp.text = UserTools.IsMaxLevel(level) ? LocalizationText.USER_INFO_EXP_MAX : userData.exp + "/" + userConfig.userExp[(level + 1).ToString()].totalExp;
        ServerInfo();
    }

    /// <summary>
    /// Adapts the click callback signature to the base Hide.
    /// </summary>
    private void Hide(GameObject o)
    {
        Hide();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

    /// <summary>
    /// The delegate below holds the whole logout sequence. It is either run at once or handed to
    /// the confirm popup, depending on the login type.
    /// </summary>
    private void Logout(GameObject o)
    {
        // comfirm popup
        EventDelegate gotoLoginScreen = new EventDelegate(() =>
        {
            // clear all user data
            Service.Get<SignalManager>().logoutSignal.Dispatch();

            // show choose platform screen
            EventDelegate eventAfterLogin = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().initSettingSignal.Dispatch();
                Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
            });

            // The callback is registered before the loading screen opens, so it is already queued
            // when the sign-in screen arrives; there it reloads settings and shows the platform
            // chooser.
            Service.Get<GameStaticData>().
            AddEventWhenBackToSignInScreen(eventAfterLogin);

            Service.Get<SignalManager>().openLoadingScreenSignal.Dispatch("SigninScreen");
        });

        LoginType loginType = Service.Get<LoginTelvoDexager>().LoginType;
        if (loginType == LoginType.Guest)
        {
            // Guest accounts get a warning first, and gotoLoginScreen is handed to the confirm
            // popup instead of being run here.
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
                new ConfirmPopupParameter(string.Empty, LocalizationText.GUEST_LOGOUT_WARNING, null, gotoLoginScreen));
        }
        else
        {
            // Non-guest logins skip the warning and log out immediately.
            gotoLoginScreen.Execute();
        }
    }

    /// <summary>
    /// Builds the server text from the localized name, the build's publisher and an optional " Dev"
    /// suffix. For example, name "Asia" with publisher P on a development server list gives "Asia P
    /// Dev".
    /// </summary>
    private void ServerInfo()
    {
        lb_server.text = LocalizationText.USER_INFO_SERVER;
        var serverName = string.Empty;

        serverName = Localization.Get(Service.Get<LoginTelvoDexager>().GetCurrentSelectServer().name);

        serverName = serverName + " " + ScriptableObjectData.buildConfigTool.publisherEnum;
        if (ScriptableObjectData.buildConfigTool.serverListSource == ServerListSource.DEVELOPMENT)
        {
            serverName += " Dev";
        }
        lb_serverName.text = serverName;
    }

    private void ShowBook(GameObject o)
    {
        Service.Get<SignalManager>().showBookPopupSignal.Dispatch();
    }

    private void ShowCheckList(GameObject o)
    {
        Service.Get<SignalManager>().showCheckInPopupSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
    }

    private void ShowSetting(GameObject o)
    {
        Service.Get<SignalManager>().showSettingPopupSignal.Dispatch();
    }

    private void ShowTerm(GameObject o)
    {
        // The signal takes a callback, so an empty action is passed when nothing needs to happen
        // after the terms popup.
        Action action = () => { };

        Service.Get<SignalManager>().showTermOfServicePopupSignal.Dispatch(action);
    }

    private void ShowSupport(GameObject o)
    {
        Service.Get<SignalManager>().showSupportPopupSignal.Dispatch();
    }

}
