/*
 * Tests the ROTConnector component against the fake GameServer. They check the login parameters it
 * builds, when it sends no login at all, reconnecting, the lag monitor's message, joining a room,
 * and the commands and fields of game requests. Session tests use a second connector that
 * Connected adds to this class's own GameObject, so the game's connector keeps its login; Dispose
 * disconnects and destroys it after each test. Request tests call the game's own connector, found
 * by the object name Connector, and read the server's last request right after the call, with no
 * frames run in between.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The game's connector: logging in, reconnecting, error texts, ping, the test room and the requests it sends.
[Collection("game")]
public class ConnectorTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// Xunit builds a new instance for each test, so each test gets a fresh GameObject for its
    /// second connector.
    /// </summary>
    readonly GameObject other = new GameObject("OtherConnector");

    public ConnectorTests(GameFixture game)
    {
        server = game.server;
    }

    /// <summary>
    /// The component is only present if the test added one, so a test that never connects has
    /// nothing to disconnect.
    /// </summary>
    public void Dispose()
    {
        ROTConnector c = other.GetComponent<ROTConnector>();
        if (c != null) c.Disconect();
        UnityEngine.Object.Destroy(other);
    }

    // A second connector to the same server, so the game's own session is left as it is.
    ROTConnector Connected()
    {
        // zone is set before Connect; the login asserts below expect the zone rot.
        ROTConnector c = other.AddComponent<ROTConnector>();
        c.zone = "rot";
        c.Connect(server.Host, server.Port);
        // Fails the test if the connection is not up within the wait, then runs one engine frame
        // before the connector is used.
        Assert.True(Host.RunUntil(() => c.IsConnected(), 10));
        EngineLoop.RunFrame();
        return c;
    }

    static ROTConnector Game()
    {
        return GameObject.Find("Connector").GetComponent<ROTConnector>();
    }

    GameServer.Request LastRequest()
    {
        // Throws if the server has recorded no request yet.
        return server.Requests[server.Requests.Count - 1];
    }

    [Fact]
    public void ASocialReadDataLoginCarriesThePasswordAsTestCodeAndAGuestLoginClearsTheSocialFields()
    {
        ROTConnector c = Connected();
        // The password goes into the testCode parameter, the login's own password stays empty, and
        // isReconnection is false.
        c.ReadSocialUserDataOutGame("fb-user", "secret", SocialNetwork.Facebook, "tok");
        GameServer.Login login = server.Logins[server.Logins.Count - 1];
        Assert.Equal("fb-user", login.UserName);
        Assert.Equal("", login.Password);
        Assert.Equal("rot", login.Zone);
        Assert.Equal("secret", login.Params.GetUtfString("testCode"));
        Assert.Equal("ReadUserData", login.Params.GetUtfString("action"));
        Assert.Equal("STANDARD", login.Params.GetUtfString("permission"));
        Assert.Equal("Facebook", login.Params.GetUtfString("socialNetwork"));
        Assert.Equal("SocialNetwork", login.Params.GetUtfString("loginMode"));
        Assert.Equal("tok", login.Params.GetUtfString("token"));
        Assert.False(login.Params.GetBool("isReconnection"));

        // A later guest login on the same connector must use the Login action and set token and
        // socialNetwork to empty strings.
        c.GuestLogin("guest-2", "p");
        login = server.Logins[server.Logins.Count - 1];
        Assert.Equal("Login", login.Params.GetUtfString("action"));
        Assert.Equal("", login.Params.GetUtfString("token"));
        Assert.Equal("", login.Params.GetUtfString("socialNetwork"));
        Assert.Equal("Guest", login.Params.GetUtfString("loginMode"));
    }

    [Fact]
    public void AGuestReadDataLoginKeepsTheEarlierTokenAndAnEmptyIdFallsBackToTheDevice()
    {
        ROTConnector c = Connected();
        c.ReadSocialUserDataOutGame("fb-user", "secret", SocialNetwork.Google, "tok");
        // The token from the earlier social read is kept for the guest read, and the empty user
        // name falls back to SystemInfo.deviceUniqueIdentifier.
        c.ReadGuestUserDataOutGame("", "pw");
        GameServer.Login login = server.Logins[server.Logins.Count - 1];
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, login.UserName);
        Assert.Equal("tok", login.Params.GetUtfString("token"));
        Assert.Equal("ReadUserData", login.Params.GetUtfString("action"));
        Assert.Equal("Guest", login.Params.GetUtfString("loginMode"));
    }

    [Fact]
    public void NoLoginIsSentBeforeAConnectionOrAfterItIsLost()
    {
        // Added without a zone or a connection, so Login must send nothing; the same must hold
        // after Disconect below.
        ROTConnector c = other.AddComponent<ROTConnector>();
        int before = server.Logins.Count;
        c.Login("nobody", "x");
        Assert.Equal(before, server.Logins.Count);

        c.zone = "rot";
        c.Connect(server.Host, server.Port);
        Host.RunUntil(() => c.IsConnected(), 10);
        EngineLoop.RunFrame();
        c.Disconect();
        // One frame after Disconect lets the disconnection take effect before the second try.
        EngineLoop.RunFrame();
        c.Login("nobody", "x");
        Assert.Equal(before, server.Logins.Count);
    }

    [Fact]
    public void AReconnectLogsInAgainAsAReconnectionOfTheUser()
    {
        ROTConnector c = Connected();
        c.GuestLogin("guest-3", "p");
        // reconnect takes the user id and reuses the last login name, sending isReconnection true
        // and reconnectUserId; the login may take frames, hence the wait.
        c.reconnect("user-7");
        Assert.True(Host.RunUntil(() => server.Logins[server.Logins.Count - 1].Params.GetBool("isReconnection"), 10));
        GameServer.Login login = server.Logins[server.Logins.Count - 1];
        Assert.Equal("user-7", login.Params.GetUtfString("reconnectUserId"));
        Assert.Equal("guest-3", login.UserName);

        // After refuseReconnect, a plain Login goes out with isReconnection false.
        c.refuseReconnect();
        c.Login();
        Assert.False(server.Logins[server.Logins.Count - 1].Params.GetBool("isReconnection"));
    }

    [Fact]
    public void ARefusedReconnectReportsTheCodeAndItsReadableMessageAsTheLoss()
    {
        ROTConnector c = Connected();
        string lost = null;
        c.OnConnectionLostEvent += reason => lost = reason;
        // The server rejects the next login; the loss reason must join the numeric code with the
        // readable message, and the connector must drop its reconnection state.
        server.RefuseNextLogin((int)ErrorCode.USERDATA_READ, "x");
        c.reconnect("user-8");
        Assert.True(Host.RunUntil(() => lost != null, 10));
        Assert.Equal("101 USERDATA_READ: 'x'", lost);
        Assert.False(c.isReconnection);
    }

    [Fact]
    public void TheLagMonitorShowsThePingAsAChatPreview()
    {
        ROTConnector c = Connected();
        c.GuestLogin("guest-4", "p");
        EngineLoop.RunFrame();
        PublicMessageObject shown = null;
        Action<PublicMessageObject> listen = m => shown = m;
        Service.Get<SignalManager>().showChatPreviewSignal.AddListener(listen);
        // With the fake server the ping reads 0ms, wrapped in the colour markup shown, on a
        // preview of type DISABLE.
        c.EnableLagMonitor(0, 10);
        Host.RunUntil(() => shown != null, 5);
        Service.Get<SignalManager>().showChatPreviewSignal.RemoveListener(listen);
        Assert.NotNull(shown);
        Assert.Equal("[FD0000]Ping: 0ms[-]", shown.message);
        Assert.Equal(PublicMessagePreviewType.DISABLE, shown.publicMessagePreviewType);
    }

    [Fact]
    public void JoiningTheRoomJoinsTheTestRoom()
    {
        ROTConnector c = Connected();
        c.GuestLogin("guest-5", "p");
        EngineLoop.RunFrame();
        Room joined = null;
        c.OnRoomJoinEvent += r => joined = r;
        // DoJoinRoom must end in a join of the room named rot.room.test.
        c.DoJoinRoom();
        Assert.True(Host.RunUntil(() => joined != null, 5));
        Assert.Equal("rot.room.test", joined.Name);
    }

    [Fact]
    public void ScenarioStartsSendTheirIdsUnderTheNormalOrEliteCommand()
    {
        // The normal start carries the scenario and the friend id; the elite start uses its own
        // command and carries the team id.
        Game().SendScenarioStartBattle(101, "friend-1", 2);
        Assert.Equal("SCENARIO_START_BATTLE", LastRequest().Command);
        Assert.Equal(101, LastRequest().Params.GetInt("scenarioId"));
        Assert.Equal("friend-1", LastRequest().Params.GetUtfString("selectedFriendId"));
        Game().SendScenarioEliteStartRequest(102, "", 1);
        Assert.Equal("SCENARIO_ELITE_START_BATTLE", LastRequest().Command);
        Assert.Equal(1, LastRequest().Params.GetInt("selectedTeamId"));
    }

    [Fact]
    public void HeroTeamUpdateSendsTheWholeTeam()
    {
        // The hero ids go as one int array in the given order, with the team number beside it.
        Game().SendHeroUpdateTeamRequest(new[] { 5, 6, 7 }, 1);
        Assert.Equal("HERO_UPDATE_TEAM", LastRequest().Command);
        Assert.Equal(new[] { 5, 6, 7 }, LastRequest().Params.GetIntArray("collectedHeroIds"));
        Assert.Equal(1, LastRequest().Params.GetInt("teamToUpdate"));
    }

    [Fact]
    public void EquipmentSellSendsTheEquipmentIds()
    {
        Game().SendEquipmentSellRequest(new[] { 11, 12 });
        Assert.Equal("EQUIPMENT_SELL", LastRequest().Command);
        Assert.Equal(new[] { 11, 12 }, LastRequest().Params.GetIntArray("collectedEquipmentIds"));
    }

    [Fact]
    public void PvpStartSendsTheOpponent()
    {
        Game().SendPvpStartRequest("opp-1");
        Assert.Equal("PVP_START_BATTLE", LastRequest().Command);
        Assert.Equal("opp-1", LastRequest().Params.GetUtfString("opponentId"));
    }

    [Fact]
    public void MerchantBuySendsTheItem()
    {
        // Each remaining test checks one command name and the single field it carries.
        Game().SendMerchantBuyItemRequest(10010001);
        Assert.Equal("BUY_MERCHANT_ITEM", LastRequest().Command);
        Assert.Equal(10010001, LastRequest().Params.GetInt("itemId"));
    }

    [Fact]
    public void FriendRequestSendsTheUser()
    {
        Game().SendFriendRequest("user-9");
        Assert.Equal("SEND_FRIEND_REQUEST", LastRequest().Command);
        Assert.Equal("user-9", LastRequest().Params.GetUtfString("toUserId"));
    }

    [Fact]
    public void GiftCodeRedeemSendsTheCode()
    {
        Game().SendRedeemGiftCodeRequest("CODE1");
        Assert.Equal("REDEEM_GIFT_CODE", LastRequest().Command);
        Assert.Equal("CODE1", LastRequest().Params.GetUtfString("code"));
    }
}
