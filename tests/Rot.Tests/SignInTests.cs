/*
 * Drives the sign-in scene through the shared signal manager, the host's fake web requests and its
 * frame loop. It covers a failed fetch, an outdated build, the server list, the terms page, the
 * back key, and the map editor's save and reload. Tests that need the sign-in fetches to run again
 * return to the sign-in scene first. Each test ends in finally by going back to the main scene, so
 * the next test in the shared collection starts there. Signal listeners added by a test are
 * removed in the same finally block.
 */
using System.IO;
using drataTo.Utils.Core;
using rot.main;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net;
using strange.extensions.context.impl;
using UnityEngine;
using UnityHost;
using Xunit;

// The sign-in screen's path: its fetches, their failures, the server list, and the map editor's saved maps.
[Collection("game")]
public class SignInTests
{
    // Back to the sign-in screen, as a lost connection goes; its fetches run again.
    static void ReturnToSignIn()
    {
        Service.Get<SignalManager>().loadSignInSceneSignal.Dispatch();
        Assert.True(Host.RunUntil(() => Object.FindObjectOfType<SignInScreenView>() != null, 100));
    }

    static void ReturnToMain()
    {
        Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
        // Unlike ReturnToSignIn, the wait's result is not asserted, so this cleanup cannot replace
        // a failure already thrown by the test. It also waits for the loading screen to be gone.
        Host.RunUntil(() => Object.FindObjectOfType<rot.main.view.MainScreenView>() != null && Object.FindObjectOfType<rot.main.view.LoadingScreenView>() == null, 100);
    }

    static bool StartScreenShown()
    {
        // A container that exists but is inactive in the hierarchy counts as not shown.
        StartGameContainer start = Object.FindObjectOfType<StartGameContainer>();
        return start != null && start.gameObject.activeInHierarchy;
    }

    [Fact]
    public void AFailedFetchShowsCantConnectAndItsRetryFetchesAgainUpToTheStartScreen()
    {
        ErrorPopupParameter shown = null;
        System.Action<ErrorPopupParameter> listen = p => shown = p;
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(listen);
        try
        {
            // The next web request is made to fail with 503. The test expects the retry's fetches
            // to go through afterwards.
            Host.Web.FailNext(503);
            ReturnToSignIn();
            Assert.True(Host.WaitUntil(() => shown != null, 300));
            Assert.Equal(LocalizationText.CANT_CONNECT_SERVER, shown.content);
            Assert.Equal(LocalizationText.RETRY, shown.buttonText);
            Assert.False(StartScreenShown());
            // Counting requests before the retry lets GetRange read the three fetches the retry
            // makes, in order: app config, server list with the client version, then the assets
            // version file.
            int asked = Host.Web.Requests.Count;
            shown.callback.Execute();
            Assert.True(Host.WaitUntil(StartScreenShown, 1500));
            Assert.Equal(new[] { "/app_config", "/server_list?version=1.0.0", "/static/AssetsVersionConfig.txt" }, Host.Web.Requests.GetRange(asked, 3).ToArray());
        }
        finally
        {
            Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(listen);
            ReturnToMain();
        }
    }

    [Fact]
    public void AnOutdatedClientIsSentToDownloadTheApp()
    {
        string version = ScriptableObjectData.buildConfigTool.bundleVersion;
        int opened = Application.openedURLs.Count;
        // With the build version lowered to 0.9.0, the test expects the download page to open and
        // the start screen to stay hidden.
        ScriptableObjectData.buildConfigTool.bundleVersion = "0.9.0";
        try
        {
            ReturnToSignIn();
            Assert.True(Host.WaitUntil(() => Application.openedURLs.Count > opened, 1500));
            Assert.Equal("http://localhost:8080/download", Application.openedURLs[opened]);
            Assert.False(StartScreenShown());
        }
        finally
        {
            // The updated app starts up to its start screen again.
            ScriptableObjectData.buildConfigTool.bundleVersion = version;
            ReturnToSignIn();
            Host.WaitUntil(StartScreenShown, 1500);
            ReturnToMain();
        }
    }

    [Fact]
    public void TheServerListOpensAndAPickBecomesTheServerTheStartScreenShows()
    {
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        SocketData before = login.GetCurrentSelectServer();
        try
        {
            Service.Get<SignalManager>().showSelectServerPopupSignal.Dispatch();
            EngineLoop.RunFrame();
            SelectServerPopup list = Object.FindObjectOfType<SelectServerPopup>();
            ServerView[] rows = list.table.GetComponentsInChildren<ServerView>();
            // The fixture's list has two servers, and the second is expected to show the crowded
            // status sprite.
            Assert.Equal(new[] { "Local", "Local 2" }, System.Array.ConvertAll(rows, r => r.lb_name.text));
            Assert.Equal("status_crowd", rows[1].sp_status.spriteName);
            // Clicking the second row is expected to select port 9934, close the list and update
            // the start screen's current server label.
            UICamera.Click(rows[1].gameObject);
            Assert.Equal(9934, login.GetCurrentSelectServer().port);
            Assert.False(list.gameObject.activeSelf);
            Assert.Equal("Local 2", Object.FindObjectOfType<StartGameContainer>().currentSelectedServer.lb_name.text);
        }
        finally
        {
            login.SetCurrentSelectServer(before);
            ReturnToMain();
        }
    }

    [Fact]
    public void TheTermsTextOpensTheTermsPageTheAppConfigNamesAndItsBackClosesIt()
    {
        // On the sign-in screen, whose fetch has just brought the app config.
        ReturnToSignIn();
        try
        {
            Assert.True(Host.WaitUntil(StartScreenShown, 1500));
            Service.Get<SignalManager>().showTermOfServiceContainerSignal.Dispatch();
            TermOfServiceContainer terms = Object.FindObjectOfType<TermOfServiceContainer>();
            UICamera.Click(terms.textTerm.gameObject);
            TermOfServicePopup page = Object.FindObjectOfType<TermOfServicePopup>();
            // webPopup is a private field, read by reflection to check the URL the page was given
            // and that pressing back clears it to null.
            WebPopup web = (WebPopup)typeof(TermOfServicePopup).GetField("webPopup", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(page);
            Assert.Equal("http://localhost:8080/terms", web.url);
            UICamera.Click(page.btn_back);
            Assert.False(page.gameObject.activeSelf);
            Assert.Null(web.url);
            Assert.True(terms.gameObject.activeSelf);
        }
        finally
        {
            ReturnToMain();
        }
    }

    [Fact]
    public void TheBackKeyWithThePlatformChoiceOpenAsksToExit()
    {
        ReturnToSignIn();
        System.Collections.Generic.List<ConfirmPopupParameter> asked = new System.Collections.Generic.List<ConfirmPopupParameter>();
        System.Action<ConfirmPopupParameter> listen = asked.Add;
        Service.Get<SignalManager>().showConfirmPopupSignal.AddListener(listen);
        try
        {
            Assert.True(Host.WaitUntil(StartScreenShown, 1500));
            Service.Get<SignalManager>().showChoosePlatformPopupSignal.Dispatch();
            EngineLoop.RunFrame();
            Assert.IsType<ChoosePlatformPopup>(Service.Get<PopupManager>().GetPopupHighest());
            // With the platform choice popup on top, the back key is expected to raise one exit
            // confirmation over it while leaving the platform popup active.
            MainScreenTests.PressBack();
            Assert.Equal(Localization.Get("Do you want to exit the game"), Assert.Single(asked).content);
            Assert.IsType<ConfirmPopup>(Service.Get<PopupManager>().GetPopupHighest());
            Assert.True(Object.FindObjectOfType<ChoosePlatformPopup>().gameObject.activeSelf);
        }
        finally
        {
            Service.Get<SignalManager>().showConfirmPopupSignal.RemoveListener(listen);
            Object.FindObjectOfType<ConfirmPopup>()?.Hide();
            Object.FindObjectOfType<ChoosePlatformPopup>()?.Hide();
            ReturnToMain();
        }
    }

    [Fact]
    public void TheMapEditorLoadsAMapItSavedUnderANewName()
    {
        string saved = Path.Combine(Application.persistentDataPath, "Config/Maps/SavedByTheEditor.txt");
        // A file left by an earlier run is deleted, so the load below can only find the file this
        // save writes.
        if (File.Exists(saved)) File.Delete(saved);
        MapData map = Host.StartMapEditor(Host.SampleMap);
        map.mapName = "SavedByTheEditor";
        // Of the MapBoostrap objects, the one with a context is the running editor. Its injection
        // binder supplies the save signal.
        MapBoostrap editor = System.Array.Find(Object.FindObjectsOfType<MapBoostrap>(), m => m.context != null);
        ((MVCSContext)editor.context).injectionBinder.GetInstance<SaveMapSignal>().Dispatch();
        // Reloading the editor by the new name reads the saved file. The sample map's width of 6
        // and its obstacle at (3,1) are expected to survive the round trip.
        MapData loaded = Host.StartMapEditor("SavedByTheEditor");
        Assert.Equal("SavedByTheEditor", loaded.mapName);
        Assert.Equal(6, loaded.lengthX);
        Assert.Equal(MapCellType.OBSTACLE, loaded.GetCellByXZ(3, 1).Type);
    }
}
