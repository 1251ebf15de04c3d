using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// The popups that show a caller's message and run the caller's callbacks from their buttons.
[Collection("game")]
public class MessagePopupTests
{
    readonly GameServer server;

    public MessagePopupTests(GameFixture game)
    {
        server = game.server;
    }

    static T Shown<T>() where T : BasePopup
    {
        T popup = UnityEngine.Object.FindObjectOfType<T>();
        Assert.True(popup != null && popup.gameObject.activeSelf);
        return popup;
    }

    static void Close<T>() where T : Component
    {
        T popup = UnityEngine.Object.FindObjectOfType<T>();
        if (popup != null)
        {
            popup.gameObject.SetActive(false);
        }
    }

    [Fact]
    public void ARefusedLoginShowsItsCodeAndOkGoesBackToThePlatforms()
    {
        Close<ErrorPopup>();
        int platforms = 0;
        Action choose = () => platforms++;
        Service.Get<SignalManager>().showChoosePlatformPopupSignal.AddListener(choose);
        SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch(28, "Invalid password");
        ErrorPopup popup = Shown<ErrorPopup>();
        Assert.Equal(Localization.Get("28"), popup.lb_content.text);
        Assert.Equal(LocalizationText.OK, popup.lb_button.text);
        Assert.Equal(0, platforms);
        UICamera.Click(popup.btn_ok);
        Service.Get<SignalManager>().showChoosePlatformPopupSignal.RemoveListener(choose);
        Assert.Equal(1, platforms);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void ALostConnectionStaysOverALaterMessageOfLowerPriority()
    {
        Close<ErrorPopup>();
        GameStaticData statics = Service.Get<GameStaticData>();
        SceneType was = statics.currentScene;
        statics.currentScene = SceneType.MAIN;
        SessionStateTests.Signal<OnConnectionLostSignal>().Dispatch("kick");
        statics.currentScene = was;
        SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch(28, "Invalid password");
        ErrorPopup popup = Shown<ErrorPopup>();
        Close<ErrorPopup>();
        Assert.Equal(LocalizationText.CONNECTION_LOST_KICK, popup.lb_content.text);
    }

    [Fact]
    public void OverTheCloverLimitConfirmSendsTheCloverAndCancelSendsNothing()
    {
        UserData user = Service.Get<UserData>();
        int clover = user.clover;
        user.clover = Service.Get<ConfigManager>().GetConstantConfig().maxClover;
        FriendTelvoDexager friends = Service.Get<FriendTelvoDexager>();
        friends.SendClover("f1", true);
        ConfirmPopup popup = Shown<ConfirmPopup>();
        Assert.Equal(LocalizationText.MAX_CLOVER_WARNING, popup.lb_content.text);
        Assert.Equal(LocalizationText.CANCEL_UPCASE, popup.lb_cancel.text);
        Assert.Equal(LocalizationText.CONFIRM_UPCASE, popup.lb_confirm.text);
        int sent = server.Requests.Count;
        UICamera.Click(popup.btn_cancel);
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal(sent, server.Requests.Count);
        Assert.False(friends.isSendAllClover);
        friends.SendClover("f1", true);
        UICamera.Click(popup.btn_confirm);
        user.clover = clover;
        friends.isSendAllClover = false;
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal("f1", server.Requests[server.Requests.Count - 1].Params.GetUtfString("friendId"));
    }
}
