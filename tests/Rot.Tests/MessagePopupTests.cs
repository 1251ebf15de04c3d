/*
 * Drives popups through game signals, server replies and UI clicks, then reads their labels and
 * checks what their buttons do. Shown finds the first active instance of a popup type and fails
 * the test if none is shown. Close hides any instance, so a popup left from an earlier test is not
 * mistaken for a new one. Tests that change shared state, such as the current scene, clover count,
 * quest or event data, put it back: some before asserting, others in finally.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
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

    /// <summary>
    /// Fails the test when no popup of type T is found or the one found is hidden; otherwise
    /// returns it for its labels and buttons.
    /// </summary>
    static T Shown<T>() where T : BasePopup
    {
        T popup = UnityEngine.Object.FindObjectOfType<T>();
        Assert.True(popup != null && popup.gameObject.activeSelf);
        return popup;
    }

    /// <summary>
    /// Only deactivates the popup; the object stays in the scene and can be shown again.
    /// </summary>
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
        // Closed first, so Shown below finds the popup that this login error opens.
        Close<ErrorPopup>();
        int platforms = 0;
        Action choose = () => platforms++;
        Service.Get<SignalManager>().showChoosePlatformPopupSignal.AddListener(choose);
        // The content comes from Localization.Get("28"), keyed by the code; the server's message
        // text is not what the popup shows.
        SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch(28, "Invalid password");
        ErrorPopup popup = Shown<ErrorPopup>();
        Assert.Equal(Localization.Get("28"), popup.lb_content.text);
        Assert.Equal(LocalizationText.OK, popup.lb_button.text);
        Assert.Equal(0, platforms);
        // The listener is removed only after the click, because OK is what dispatches the
        // choose-platform signal.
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
        // The lost-connection handling runs with the current scene set to MAIN, and the previous
        // scene is put back right after the dispatch.
        statics.currentScene = SceneType.MAIN;
        SessionStateTests.Signal<OnConnectionLostSignal>().Dispatch("kick");
        statics.currentScene = was;
        SessionStateTests.Signal<OnLoginErrorSignal>().Dispatch(28, "Invalid password");
        ErrorPopup popup = Shown<ErrorPopup>();
        Close<ErrorPopup>();
        // popup was taken before Close hid it, and its label still holds the kick text rather than
        // the later login error's.
        Assert.Equal(LocalizationText.CONNECTION_LOST_KICK, popup.lb_content.text);
    }

    [Fact]
    public void OverTheCloverLimitConfirmSendsTheCloverAndCancelSendsNothing()
    {
        UserData user = Service.Get<UserData>();
        int clover = user.clover;
        // Clover at the configured maximum makes SendClover ask with the MAX_CLOVER_WARNING
        // confirm instead of sending at once.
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
        // Cancel sends no request and leaves isSendAllClover false.
        Assert.Equal(sent, server.Requests.Count);
        Assert.False(friends.isSendAllClover);
        // The second SendClover shows the confirm again. Confirm now sends the request, whose
        // friendId, read from the last request, is "f1".
        friends.SendClover("f1", true);
        UICamera.Click(popup.btn_confirm);
        user.clover = clover;
        friends.isSendAllClover = false;
        Assert.False(popup.gameObject.activeSelf);
        Assert.Equal("f1", server.Requests[server.Requests.Count - 1].Params.GetUtfString("friendId"));
    }

    [Fact]
    public void IdleInTheMainSceneAsksToReconnectAndConfirmLogsInAgainAsAReconnection()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        SceneType was = statics.currentScene;
        statics.currentScene = SceneType.MAIN;
        // The reason "idle", arriving while in MAIN, opens the countdown reconnect popup rather
        // than an error popup.
        SessionStateTests.Signal<OnConnectionLostSignal>().Dispatch("idle");
        statics.currentScene = was;
        CountdownConfirmPopup popup = Shown<CountdownConfirmPopup>();
        Assert.Equal(LocalizationText.RECONNECT_PROMPT, popup.lb_message.text);
        EngineLoop.RunFrame(1f);
        Assert.Equal("299", popup.lb_countdown.text);
        int logins = server.Logins.Count;
        UICamera.Click(popup.btn_confirm);
        // RunUntil keeps the host running until a new login reaches the server, and returns false
        // if none arrives within its limit of 50.
        Assert.True(UnityHost.Host.RunUntil(() => server.Logins.Count > logins, 50));
        Assert.False(popup.gameObject.activeSelf);
        // Logins[logins] is the first login after the click, and it must carry isReconnection set
        // to true.
        Assert.True(server.Logins[logins].Params.GetBool("isReconnection"));
    }

    [Fact]
    public void AWorshipRewardShowsItsGoldInTheFirstCellAndTheSentToMailText()
    {
        UserData user = Service.Get<UserData>();
        Assets.Scripts.net.model.userdata.WorshipData kept = user.worshipData;
        // A fresh WorshipData receives the reply; the kept one is put back after three frames,
        // before the popup is checked.
        user.worshipData = new Assets.Scripts.net.model.userdata.WorshipData();
        SFSObject reply = new SFSObject();
        reply.PutInt("goldReward", 300);
        reply.PutIntArray("lastWorshipTime", new int[] { 7, 8 });
        server.Respond("WORSHIP", reply);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        user.worshipData = kept;
        CollectGiftPopup popup = Shown<CollectGiftPopup>();
        Assert.Equal(LocalizationText.CONGRATS_YOU_GOT, popup.lb_title.text);
        Assert.Equal(LocalizationText.ITEM_SENT_TO_MAIL, popup.lb_description.text);
        Assert.Equal(LocalizationText.GOLD, popup.itemViews[0].lb_name.text);
        Assert.Equal(Utils.NumberFormat(300), popup.itemViews[0].lb_quantity.text);
        // Only gold is in the reward, so the second item cell is hidden.
        Assert.False(popup.itemViews[1].gameObject.activeSelf);
        UICamera.Click(popup.btn_close);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void ALoginAnsweredWithinTheDelayEndsTheWaitWithoutBlocking()
    {
        Service.Get<SignalManager>().reLoginSignal.Dispatch();
        WaitingResponsePopup popup = Shown<WaitingResponsePopup>();
        Assert.False(popup.cover.activeSelf);
        // After frames totalling twice SHOW_POPUP_DELAY, the popup is expected to be gone and its
        // blocking cover never raised.
        EngineLoop.RunFrame(2 * WaitResponseManager.SHOW_POPUP_DELAY);
        Assert.False(popup.gameObject.activeSelf);
        Assert.False(popup.cover.activeSelf);
    }

    [Fact]
    public void SignInFillsTheRegisteredNameLogsInWithItAndRegisterOpensTheRegisterPopup()
    {
        ShowTooltipAtPositionParameter tip = null;
        Action<ShowTooltipAtPositionParameter> listen = p => tip = p;
        Service.Get<SignalManager>().showTooltipAtPositionSignal.AddListener(listen);
        // The parameter pre-fills the name "nobody". Logging in with it is expected to show
        // LOGIN_TELROLIOS_ERROR as a tooltip, captured by the listener.
        Service.Get<SignalManager>().showSignInPopupSignal.Dispatch(new ShowSignInPoupParamter(true, "nobody", "secret1"));
        SignInPopup popup = Shown<SignInPopup>();
        Assert.Equal("nobody", popup.inputUserName.value);
        UICamera.Click(popup.btnLogin);
        Service.Get<SignalManager>().showTooltipAtPositionSignal.RemoveListener(listen);
        Assert.Equal(Localization.Get("LOGIN_TELROLIOS_ERROR"), tip.content);
        // Register hides the sign-in popup and opens RegisterPopup, which is then hidden again.
        UICamera.Click(popup.btnRegister);
        Assert.False(popup.gameObject.activeSelf);
        Shown<RegisterPopup>().gameObject.SetActive(false);
    }

    [Fact]
    public void AWarningShowsItsTextAndATapClosesIt()
    {
        Service.Get<SignalManager>().showWarningPopupSignal.Dispatch(LocalizationText.BINDING_ACCOUNT_SUCCESS);
        WarningPopup popup = Shown<WarningPopup>();
        Assert.Equal(LocalizationText.BINDING_ACCOUNT_SUCCESS, popup.lb_text.text);
        // A tap on the popup object itself closes it.
        UICamera.Click(popup.gameObject);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AfterAFailedChallengeTheMainScreenNoticesTellItAndCloseGoesOnToTheEnd()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        UserData user = Service.Get<UserData>();
        rot.net.EventData events = user.eventData;
        // eventData is replaced by a new EventData only when it is null; the original value, null
        // or not, is put back after the click.
        user.eventData = user.eventData ?? new rot.net.EventData();
        ConstantConfig constant = Service.Get<ConfigManager>().GetConstantConfig();
        bool treasure = constant.enableSpecialTreasure;
        // Special treasure is switched off and the current dungeon set to dungeon 1, whose stage
        // name the failed-challenge description must show.
        constant.enableSpecialTreasure = false;
        DungeonData dungeons = Service.Get<DungeonData>();
        DungeonInfo was = dungeons.CurrentDungeon;
        dungeons.CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(1);
        statics.isChallengeFailed = true;
        // With isChallengeFailed set, this MAIN check should lead to ChallengeFailedPopup once any
        // earlier notices are closed; closing that popup clears the flag.
        Service.Get<SignalManager>().checkRewardPopupAndDispatchTutorialSignal.Dispatch(SceneType.MAIN, TutorialKey.ONSHOW_MAIN);
        // The first top-up offer and a level-up come first, once a run; closing each goes on to the next notice.
        FirstTopupPopup topup = UnityEngine.Object.FindObjectOfType<FirstTopupPopup>();
        if (topup != null && topup.gameObject.activeSelf) UICamera.Click(topup.btnClose);
        UserLevelUpPopup levelUp = UnityEngine.Object.FindObjectOfType<UserLevelUpPopup>();
        if (levelUp != null && levelUp.gameObject.activeSelf) UICamera.Click(levelUp.btn_ok);
        ChallengeFailedPopup popup = Shown<ChallengeFailedPopup>();
        // The description is read before closing the popup and before the dungeon is restored.
        string stage = popup.lb_description.text;
        UICamera.Click(popup.btn_close);
        dungeons.CurrentDungeon = was;
        user.eventData = events;
        constant.enableSpecialTreasure = treasure;
        Assert.Equal(Utils.GetStageName(1), stage);
        Assert.False(popup.gameObject.activeSelf);
        Assert.False(statics.isChallengeFailed);
    }

    [Fact]
    public void CollectingTheMainQuestFromTheMainScreenShowsTheNextQuestAfterTheGifts()
    {
        UserData user = Service.Get<UserData>();
        rot.net.MainQuestData saved = user.mainQuestData;
        rot.config.MainQuestStats next = Service.Get<ConfigManager>().GetMainQuestConfig().GetMainQuest(2);
        int[] dialogs = next.conversationIds;
        // Quest 2's conversation ids are swapped for a one-element array and restored in finally.
        next.conversationIds = new[] { 0 };
        // Quest 1 is completed with progress 1 and quest 2 is open, so collecting quest 1 should
        // lead to quest 2's notice.
        user.mainQuestData = new rot.net.MainQuestData { currentQuest = 1, questsStatuses = new[] { new Assets.Scripts.net.model.userdata.QuestStatus { id = 1, progress = 1, completed = true }, new Assets.Scripts.net.model.userdata.QuestStatus { id = 2 } } };
        try
        {
            // The main screen opens the quest with no queue callbacks.
            Service.Get<SignalManager>().showMainQuestExtensionSignal.Dispatch(new ShowPopupNotifyParameter(null, null));
            // Dispatching the shortcut button's click signal collects the quest without a UI
            // click.
            UnityEngine.Object.FindObjectOfType<MainQuestExtension>().shortcutCollectButton.clickSignal.Dispatch();
            EngineLoop.RunFrame(1f);
            // The gift popup must be closed before the next quest's notice is expected.
            UICamera.Click(Shown<ReceiveGiftPopup>().btn_close);
            MainQuestNotiPopup popup = Shown<MainQuestNotiPopup>();
            Assert.Equal(Localization.Get(next.localizationName), popup.lb_title.text);
            Assert.Equal(Localization.Get(next.localizationDescription), popup.lb_description.text);
            UICamera.Click(popup.btn_close);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            next.conversationIds = dialogs;
            user.mainQuestData = saved;
            // The extension is hidden in finally whenever one is found, so a failed assertion does
            // not leave it shown.
            UnityEngine.Object.FindObjectOfType<MainQuestExtension>()?.gameObject.SetActive(false);
        }
    }
}
