/*
 * Each test runs one server round: a screen or signal sends a request, and the test notes how many
 * requests were already recorded. A reply then goes in through the server object's Respond,
 * followed by a few engine frames, and the test checks user data, caches and views. The
 * constructor snapshots the shared user's gold, gems, arena points, friend data and guild data,
 * and Dispose writes them back, so a test may overwrite these freely. Several tests also put back
 * other shared state, such as config tables, chat rooms or event data, before their asserts, so a
 * failing assert cannot skip that cleanup.
 */
using System;
using System.Linq;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.main.guild;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityHost;
using UnityEngine;
using Xunit;

// Rounds whose server reply used to reach no command: the request, the server stand-in's reply, the state after it.
[Collection("game")]
public class ServerReplyTests : IDisposable
{
    readonly GameServer server;
    /// <summary>
    /// The user comes from the service registry, so every test here reads and writes the same
    /// object that the game's handlers update.
    /// </summary>
    readonly UserData user = Service.Get<UserData>();
    /// <summary>
    /// Values captured per test, because xUnit builds a new instance of the class for each test and
    /// then disposes it.
    /// </summary>
    readonly int gold, gem, gp;
    readonly rot.net.FriendData friends;
    readonly UserGuildData guildData;

    public ServerReplyTests(GameFixture game)
    {
        server = game.server;
        // Snapshot taken before the test body runs, so Dispose can undo whatever values the test
        // set or the reply applied.
        gold = user.gold; gem = user.gem; gp = user.gp;
        friends = user.friendData;
        guildData = user.userGuildData;
    }

    public void Dispose()
    {
        // Arena points go back through SetGP, the same call the tests use to set them.
        user.gold = gold; user.gem = gem; user.SetGP(gp);
        user.friendData = friends;
        user.userGuildData = guildData;
    }

    /// <summary>
    /// Delivers a reply for cmd and then runs three engine frames. Work the reply starts on a later
    /// frame has then happened before the asserts read any state.
    /// </summary>
    void Reply(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// One reward entry in the shape the reply's result array carries: a type name and a signed
    /// quantity. A negative quantity, such as Gem -30, stands for a cost.
    /// </summary>
    static SFSObject Item(string type, int quantity)
    {
        SFSObject item = new SFSObject();
        item.PutUtfString("type", type);
        item.PutInt("quantity", quantity);
        return item;
    }

    /// <summary>
    /// Wraps entries into a reply under "result". For example, Result(Item("Gold", 1000),
    /// Item("Gem", -30)) gives a reply with a two-entry result array in that order.
    /// </summary>
    static SFSObject Result(params SFSObject[] items)
    {
        SFSArray result = new SFSArray();
        foreach (SFSObject item in items) result.AddSFSObject(item);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("result", result);
        return reply;
    }

    /// <summary>
    /// Creates a child object named after the component type, parents it under go, and returns the
    /// added component. This lets a bare card be given each widget its view fields reference.
    /// </summary>
    T Child<T>(GameObject go) where T : Component
    {
        GameObject child = new GameObject(typeof(T).Name);
        child.transform.parent = go.transform;
        return child.AddComponent<T>();
    }

    [Fact]
    public void AGoldBundleBoughtAddsItsGoldAndTakesTheGemsTheServerCounts()
    {
        // Adds a base-gold row keyed by the string "70001" so the card for product 70001 has a
        // value to show. It is removed again before the asserts.
        ShopChestSecondConfig config = Service.Get<ConfigManager>().GetShopChestSecondConfig();
        config.goldBundleValues["70001"] = new ShopChestSecondGoldBundleValue { id = 70001, baseGold = 1000 };
        GameObject go = new GameObject("GoldShopCard");
        // The card object stays inactive while its widget fields are wired. Unity then runs the
        // view's Awake and OnEnable only at activation, once every field is set.
        go.SetActive(false);
        GoldShopCardView card = go.AddComponent<GoldShopCardView>();
        card.lbTitle = Child<UILabel>(go); card.lbPrice = Child<UILabel>(go); card.lbBonusTitle = Child<UILabel>(go);
        card.lbBonus = Child<UILabel>(go); card.lbNoBonus = Child<UILabel>(go); card.icon = Child<UISprite>(go);
        card.buyBtn = Child<UISprite>(go).gameObject; card.objBonus = Child<UISprite>(go).gameObject; card.noBonusContainer = Child<UISprite>(go).gameObject;
        go.SetActive(true);
        card.Show(new ShopChestSecondItemProductInfo { id = 70001, gem = 30 }, 0);
        // The starting balances make the result traceable: gold 500 + 1000 = 1500 and gems 40 - 30
        // = 10.
        user.gold = 500; user.gem = 40;
        // Counting requests first means the later lookup sees only what the click sent, not
        // requests from earlier tests.
        int from = server.Requests.Count;
        UICamera.Click(card.buyBtn);
        // One frame lets the click's handler send BUY_ITEM before the reply is delivered.
        EngineLoop.RunFrame();
        Reply("BUY_ITEM", Result(Item("Gold", 1000), Item("Gem", -30)));
        config.goldBundleValues.Remove("70001");
        UnityEngine.Object.Destroy(go);
        // Single fails if the click sent no BUY_ITEM or more than one.
        Assert.Equal(70001, server.Requests.Skip(from).Single(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
        Assert.Equal(1500, user.gold);
        Assert.Equal(10, user.gem);
    }

    [Fact]
    public void AnArenaCouponBoughtCountsThePurchaseAndTakesTheServersPoints()
    {
        ConfigManager configs = Service.Get<ConfigManager>();
        // Replaces the arena table with a single product, 101, priced at 40 points. The packaged
        // table is mapped back after the purchase count is read.
        configs.MapValue("ShopArena", "{\"arenaProducts\": {\"101\": {\"id\": 101, \"configId\": 1, \"gp\": 40, \"availability\": \"Enabled\"}}}");
        // Gold starts at 0, so the final 100 can only come from the reply. Points start at 500,
        // while the reply reports 460.
        user.SetGP(500); user.gold = 0;
        // The coupon confirm popup is opened with the arena product and a response signal taken
        // from the injector.
        Service.Get<SignalManager>().showCouponBuyConfirmPopupSignal.Dispatch(configs.GetArenaShopConfig().arenaProducts["101"], GuildAccountRequestTests.Signal<OnArenaShopBuyRespondSignal>());
        int from = server.Requests.Count;
        UICamera.Click(UnityEngine.Object.FindObjectOfType<CouponBuyConfirmPopup>().buyBtn);
        EngineLoop.RunFrame();
        SFSObject reply = Result(Item("Gold", 100));
        // The reply carries the new point total, and the test expects the user's points to equal
        // it (460).
        reply.PutInt("currentGp", 460);
        Reply("BUY_ITEM", reply);
        // The count is read before the table is remapped, since remapping replaces the product
        // objects.
        int bought = configs.GetArenaShopConfig().arenaProducts["101"].purchasedCount;
        configs.MapValue("ShopArena", Resources.Load<TextAsset>("Config/ShopArena").text);
        Assert.Equal(101, server.Requests.Skip(from).Single(r => r.Command == "BUY_ITEM").Params.GetInt("itemId"));
        Assert.Equal(1, bought);
        Assert.Equal(460, user.gp);
        Assert.Equal(100, user.gold);
    }

    [Fact]
    public void TheConfigDownloadAsksForEveryTableInTurnAndThenFinishes()
    {
        int finished = 0;
        // The counter proves the finish signal fires exactly once after all tables are answered.
        System.Action onFinish = () => finished++;
        Service.Get<SignalManager>().finishDownloadConfigSignal.AddListener(onFinish);
        int from = server.Requests.Count;
        GuildAccountRequestTests.Signal<CheckCacheOrDownloadConfigSignal>().Dispatch();
        // Answers each DOWNLOAD_CONFIG request sent after from and returns how many it answered.
        // That count must equal the preload list length.
        int answered = Host.AnswerConfigDownload(server, from);
        Service.Get<SignalManager>().finishDownloadConfigSignal.RemoveListener(onFinish);
        // As at a login, the user data follows the download and fills the re-mapped mission table.
        GuildAccountRequestTests.Signal<PopulateAchievementFromUserDataSignal>().Dispatch(Service.Get<rot.net.UserData>().achievementData);
        // Requested names must match the preload list in the same order, showing tables are
        // requested one after another.
        Assert.Equal(ConfigManager.preloadConfig, server.Requests.Skip(from).Where(r => r.Command == "DOWNLOAD_CONFIG").Select(r => r.Params.GetUtfString("configName")));
        Assert.Equal(ConfigManager.preloadConfig.Length, answered);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void AnAcceptedJoinMakesTheSentGuildThePlayersGuild()
    {
        // The player has no guild (-1) and one pending request, r1 to guild 9, which the notice
        // below answers.
        user.userGuildData = new UserGuildData { guildId = -1, guildJoiningRequests = new[] { new GuildJoiningRequest { requestId = "r1", guildId = 9 } }, logs = new BaseActionLog[0] };
        SFSObject response = new SFSObject();
        response.PutUtfString("requestId", "r1");
        response.PutInt("guildId", 9);
        response.PutUtfString("status", "Accepted");
        SFSObject joined = new SFSObject();
        joined.PutInt("id", 9);
        joined.PutUtfString("name", "Bears");
        SFSObject notice = new SFSObject();
        // The notice nests two objects: the request's answer (id, guild, status) and the guild the
        // player joined.
        notice.PutSFSObject("response", response);
        notice.PutSFSObject("joinedGuild", joined);
        Reply("NOTIFY_GUILD_JOINING_REQUEST_STATUS", notice);
        Assert.Equal("Bears", user.userGuildData.joinedGuild.name);
        Assert.Equal(9, user.userGuildData.guildId);
    }

    [Fact]
    public void ACloverSentIsMarkedSentWhenTheServerAnswers()
    {
        // Friend f1 exists and no clover has been sent yet, so an empty marked list before the
        // reply is the baseline.
        user.friendData = new rot.net.FriendData { friendDetails = new[] { new FriendDetail { userId = "f1" } }, cloverSentUserIds = new string[0] };
        Service.Get<FriendTelvoDexager>().SendClover("f1");
        // No frame is run before this check, so SendClover sends its request during the call
        // itself.
        Assert.Equal("f1", server.Requests.Last().Params.GetUtfString("friendId"));
        // The reply is empty, so the id that ends up marked comes from the client side, not from
        // the server.
        Reply("SEND_CLOVER", new SFSObject());
        Assert.Equal(new[] { "f1" }, user.friendData.cloverSentUserIds);
    }

    [Fact]
    public void ARefusedCloverShowsTheStatusTextAndMarksNothing()
    {
        // Same starting friend data as the accepted case, so only the status notice makes the
        // difference.
        user.friendData = new rot.net.FriendData { friendDetails = new[] { new FriendDetail { userId = "f1" } }, cloverSentUserIds = new string[0] };
        ErrorPopupParameter shown = null;
        System.Action<ErrorPopupParameter> onPopup = p => shown = p;
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        Service.Get<FriendTelvoDexager>().SendClover("f1");
        SFSObject status = new SFSObject();
        // The status notice names the command it refers to and a status code. The popup text is
        // the localized string for the code's name.
        status.PutUtfString("cmd", "SEND_CLOVER");
        status.PutInt("statusCode", (int)StatusCode.SEND_CLOVER_MULTIPLE);
        Reply("NOTIFY_API_STATUS", status);
        // The listener is removed before the asserts so a failing assert cannot leave it attached
        // for later tests.
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Assert.Equal(Localization.Get("SEND_CLOVER_MULTIPLE"), shown.content);
        Assert.Empty(user.friendData.cloverSentUserIds);
    }

    [Fact]
    public void TheRankingBoardListsTheRowsTheServerSent()
    {
        RankingCacheData cache = Service.Get<RankingCacheData>();
        // Clearing inited makes opening the popup request fresh leaderboard data instead of using
        // the cache.
        cache.inited = false;
        Service.Get<SignalManager>().showRankingPopupSignal.Dispatch(new ShowRankingPopupParameters(RankingTabType.POWER));
        Assert.Equal("RANKING_LEADERBOARD", server.Requests.Last().Command);
        SFSObject ann = new SFSObject();
        ann.PutUtfString("userId", "u7");
        ann.PutUtfString("displayName", "Ann");
        ann.PutInt("rank", 1);
        ann.PutLong("value", 900);
        SFSArray items = new SFSArray();
        items.AddSFSObject(ann);
        SFSObject board = new SFSObject();
        // The board type string is what the client maps to the POWER tab, as the asserts on the
        // cached row show.
        board.PutUtfString("type", "POWER_LEADERBOARD");
        board.PutUtfString("topPlayerGuild", "Wolves");
        board.PutSFSArray("items", items);
        SFSArray boards = new SFSArray();
        boards.AddSFSObject(board);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("leaderboards", boards);
        // The next update is set 600 seconds ahead, so the cache should not need a refresh right
        // after the reply.
        reply.PutLong("nextUpdateTime", RotTime.GetCurrentTimeInSeconds() + 600);
        Reply("RANKING_LEADERBOARD", reply);
        RankingPopup popup = Service.Get<GameStaticData>().GetCachePopup(typeof(RankingPopup)).GetComponent<RankingPopup>();
        string noData = popup.lbNoData.text;
        // Captures the top player card's name and the active flags of the worship button and its
        // blocked variant. "True False" means worship is offered.
        string[] topCard = { popup.topPlayerView.playerName.text, popup.topPlayerView.btnWorship.activeSelf + " " + popup.topPlayerView.btnWorshipBlocked.activeSelf };
        // The popup is hidden before the asserts so it is not left open if one fails.
        NGUITools.SetActive(popup.gameObject, false);
        RankingBoardItemData top = Assert.Single(cache.GetBoard(RankingTabType.POWER).items);
        Assert.Equal("Ann", top.displayName);
        Assert.Equal(RankingTabType.POWER, top.type);
        Assert.True(cache.inited);
        Assert.False(cache.IsNeededRefreshData());
        Assert.Equal(string.Empty, noData);
        Assert.Equal(new[] { "Ann", "True False" }, topCard);
    }

    [Fact]
    public void TheGuildMastersEditTakesTheNewSettingsAndACancelledRequestLeaves()
    {
        // Keeps a direct reference to the guild object so the asserts can see the edit applied to
        // that same instance.
        Guild guild = new Guild { id = 7, name = "Wolves", slogan = "hunt", levelRequirement = 5 };
        // The pending request r1 gives the later cancel reply something to remove.
        user.userGuildData = new UserGuildData { guildId = 7, joinedGuild = guild, guildJoiningRequests = new[] { new GuildJoiningRequest { requestId = "r1", guildId = 9 } } };
        int edited = 0;
        System.Action onEdit = () => edited++;
        GmOnEditGuildInfoSignal editSignal = GuildAccountRequestTests.Signal<GmOnEditGuildInfoSignal>();
        editSignal.AddListener(onEdit);
        SFSObject edit = new SFSObject();
        edit.PutInt("levelRequirement", 12);
        edit.PutInt("icon", 3);
        edit.PutInt("iconColor", 2);
        edit.PutInt("privacy", (int)GuildPrivacy.Closed);
        edit.PutUtfString("slogan", "onward");
        // The edit reply holds only the changed settings: level 5 becomes 12 and the slogan
        // changes, along with icon, color and privacy.
        Reply("EDIT_GUILD_INFO", edit);
        editSignal.RemoveListener(onEdit);
        SFSObject cancel = new SFSObject();
        cancel.PutUtfString("requestId", "r1");
        // Only the request id is sent, so the pending request is matched by id.
        Reply("CANCEL_GUILD_JOINING_REQUEST", cancel);
        Assert.Equal(1, edited);
        Assert.Equal(12, guild.levelRequirement);
        Assert.Equal("onward", guild.slogan);
        Assert.Equal(GuildPrivacy.Closed, guild.privacy);
        Assert.Empty(user.userGuildData.guildJoiningRequests);
    }

    [Fact]
    public void TheListedChatRoomsAreFoundByChannelAndAJoinedRoomIsTheCurrentOne()
    {
        ChatTelvoDexager chat = Service.Get<ChatTelvoDexager>();
        // Saves the normal group's current room and the room list. The test puts both back before
        // asserting.
        string current = chat.currentRoom[rot.main.views.chat.ChatGroupType.NORMAL];
        ChatRoom[] saved = chat.rooms.ToArray();
        SFSObject list = new SFSObject();
        list.PutUtfStringArray("rooms", new[] { "channel_1", "channel_2", "guild_7" });
        Reply("ROOM_LIST", list);
        // Looks up a room by its channel number given as text. The room found must carry channel
        // 2.
        ChatRoom room = rot.main.views.chat.ChatUtils.FindRoomWithChannel("2");
        SFSObject joined = new SFSObject();
        joined.PutUtfString("roomName", "channel_2");
        Reply("JOIN_ROOM", joined);
        string now = chat.currentRoom[rot.main.views.chat.ChatGroupType.NORMAL];
        // The previous current room is restored right after it is read, before the list is
        // restored and before any assert.
        chat.currentRoom[rot.main.views.chat.ChatGroupType.NORMAL] = current;
        string[] listed = chat.rooms.Select(r => r.name).ToArray();
        // The third listed room, guild_7, is expected to belong to the guild group instead of the
        // normal one.
        rot.main.views.chat.ChatGroupType third = chat.rooms[2].groupType;
        chat.rooms.Clear();
        chat.rooms.AddRange(saved);
        Assert.Equal(new[] { "channel_1", "channel_2", "guild_7" }, listed);
        Assert.Equal(2, room.channel);
        Assert.Equal(rot.main.views.chat.ChatGroupType.GUILD, third);
        Assert.Equal("channel_2", now);
    }

    [Fact]
    public void AClaimedFreeKeyAddsTheGoldAndCountsTheRowsWindowAsClaimed()
    {
        // Event data is swapped for a new empty object and restored afterwards, so only the claim
        // made here appears in claimedIds.
        rot.net.EventData events = user.eventData;
        user.eventData = new rot.net.EventData();
        int lastClaim = Service.Get<GameStaticData>().freeKeyClaim;
        user.gold = 0;
        // The id to claim is stored in the request cache before the send signal is dispatched.
        Service.Get<CacheServerRequestData>().claimFreeKeyId = 2;
        Service.Get<SignalManager>().sendClaimFreeKeySignal.Dispatch();
        // The request is checked without running a frame, so the dispatch sends it immediately.
        Assert.Equal("CLAIM_FREE_KEY", server.Requests.Last().Command);
        Reply("CLAIM_FREE_KEY", Result(Item("Gold", 7)));
        int[] claimed = user.eventData.freeKeyData.claimedIds;
        int lastClaimed = Service.Get<GameStaticData>().freeKeyClaim;
        user.eventData = events;
        Service.Get<GameStaticData>().freeKeyClaim = lastClaim;
        // Hides the gift popup that the reward reply opened, so it does not stay on screen for
        // later tests.
        NGUITools.SetActive(UnityEngine.Object.FindObjectOfType<ReceiveGiftPopup>().gameObject, false);
        Assert.Equal(new[] { 2 }, claimed);
        Assert.Equal(7, user.gold);
        Assert.Equal(2, lastClaimed);
    }
}
