/*
 * Checks that the pre-login data check reads both saves and lets the player choose between them.
 * The fake server refuses the next two logins with USERDATA_READ, each refusal carrying a JSON
 * list with one save. The test expects the social read to come first and the guest read second,
 * with the popup's choices in that same order and tagged with their source.
 */
using System;
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using UnityEngine;
using UnityHost;
using Xunit;

// Before a social login: the social and the guest saves are read out of game and compared.
[Collection("game")]
public class AccountCheckTests
{
    readonly GameServer server;

    public AccountCheckTests(GameFixture game)
    {
        server = game.server;
    }

    [Fact]
    public void WithBothASocialAndAGuestSaveThePlayerChoosesWhichToKeep()
    {
        LoginTelvoDexager login = Service.Get<LoginTelvoDexager>();
        ILogin was = login.iLogin;
        // A FaceboookLogin makes the check run as a social login. The previous ILogin is restored
        // in the finally block even if the wait fails.
        login.iLogin = new FaceboookLogin();
        PromptData[] choices = null;
        Action<PromptData[]> onChoices = c => choices = c;
        Service.Get<SignalManager>().showUserDataSelectionPopupSignal.AddListener(onChoices);
        // Refusals answer logins in the order the logins arrive: the first answers the social read
        // and the second answers the guest read.
        server.RefuseNextLogin((int)ErrorCode.USERDATA_READ, "[{\"userName\":\"fb1\",\"exp\":90}]");
        server.RefuseNextLogin((int)ErrorCode.USERDATA_READ, "[{\"userName\":\"g1\",\"exp\":40}]");
        int logins = server.Logins.Count;
        try
        {
            Service.Get<SignalManager>().sendCheckUserDataSignal.Dispatch();
            // RunUntil returns false if the choices haven't arrived within its limit of 200, and
            // Assert.True then fails the test.
            Assert.True(Host.RunUntil(() => choices != null, 200));
        }
        finally
        {
            login.iLogin = was;
            Service.Get<SignalManager>().showUserDataSelectionPopupSignal.RemoveListener(onChoices);
        }
        Assert.Equal("fb1", choices[0].userName);
        Assert.Equal(UserDataSource.SocialNetwork, choices[0].Source);
        Assert.Equal("g1", choices[1].userName);
        Assert.Equal(UserDataSource.Guest, choices[1].Source);
        // logins indexes the first login this test caused, which skips earlier entries in the
        // shared log.
        Assert.Equal("ReadUserData", server.Logins[logins].Params.GetUtfString("action"));
        Assert.Equal("Facebook", server.Logins[logins].Params.GetUtfString("socialNetwork"));
        Assert.Equal("Guest", server.Logins[logins + 1].Params.GetUtfString("loginMode"));
    }
}
