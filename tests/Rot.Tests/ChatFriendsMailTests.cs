/*
 * Checks chat, friend requests and the mailbox by having the fixture's GameServer respond with a
 * command and payload. Send then runs three frames so the client handles it. Each test swaps in or
 * snapshots the UserData or chat state it touches, and restores it before asserting. Signal
 * listeners are added only for the length of one test.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.chat;
using rot.net;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Chat, friends and the mailbox, as the server stand-in pushes and answers them.
[Collection("game")]
public class ChatFriendsMailTests
{
    readonly GameServer server;

    public ChatFriendsMailTests(GameFixture game)
    {
        server = game.server;
    }

    void Send(string cmd, ISFSObject data)
    {
        // Three frames give the response time to be received and handled before the test reads
        // state.
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// A friend-request payload from a user id with a display name, at level 3.
    /// </summary>
    static SFSObject Request(string from, string name)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("fromUserId", from);
        o.PutUtfString("displayName", name);
        o.PutInt("level", 3);
        return o;
    }

    [Fact]
    public void AFriendRequestGoesFirstAndReplacesAnOlderOneFromTheSameUser()
    {
        UserData user = Service.Get<UserData>();
        rot.net.FriendData before = user.friendData;
        // An empty FriendData so only the three requests below are counted.
        user.friendData = new rot.net.FriendData();
        Send("RECEIVE_FRIEND_REQUEST", Request("u1", "Ann"));
        Send("RECEIVE_FRIEND_REQUEST", Request("u2", "Bob"));
        // After u1, u2 and u1 again, the list is [Ann2 (u1), Bob (u2)]: newest first, and the
        // older u1 entry is gone.
        Send("RECEIVE_FRIEND_REQUEST", Request("u1", "Ann2"));
        FriendRequest[] requests = user.friendData.requests;
        user.friendData = before;
        Assert.Equal(2, requests.Length);
        Assert.Equal("Ann2", requests[0].displayName);
        Assert.Equal("u2", requests[1].fromUserId);
    }

    /// <summary>
    /// A public message payload from sender u5 to a room; title is the sender's ranking title
    /// index, with -1 used for none.
    /// </summary>
    static SFSObject Chat(string room, string name, int title)
    {
        SFSObject o = new SFSObject();
        o.PutUtfString("message", "hi");
        o.PutUtfString("senderUserId", "u5");
        o.PutUtfString("senderDisplayName", name);
        o.PutUtfString("roomName", room);
        o.PutInt("curTitleId", title);
        return o;
    }

    [Fact]
    public void APublicMessageGoesToItsRoomsGroupAndToThePreviewWhileTheChatIsClosed()
    {
        ChatTelvoDexager chat = Service.Get<ChatTelvoDexager>();
        List<PublicMessageObject> previews = new List<PublicMessageObject>();
        System.Action<PublicMessageObject> listen = m => previews.Add(m);
        Service.Get<SignalManager>().showChatPreviewSignal.AddListener(listen);
        Send("PUBLIC_MESSAGE", Chat("channel_1", "Ann", -1));
        // A room name starting with the guild prefix goes to the GUILD group; "channel_1" goes to
        // NORMAL.
        Send("PUBLIC_MESSAGE", Chat(ChatUtils.GUILD_ROOM_PREFIX + "7", "Bob", 1));
        Service.Get<SignalManager>().showChatPreviewSignal.RemoveListener(listen);
        // The chat preview is a cached popup; its visibility and text are read before it is
        // hidden.
        ChatPreview preview = Service.Get<GameStaticData>().GetCachePopup(typeof(ChatPreview)).GetComponent<ChatPreview>();
        bool shown = NGUITools.GetActive(preview.gameObject);
        string line = preview.lb_text.text;
        preview.Hide();
        // The last message of each group is taken, then removed so the shared chat history is left
        // as before.
        PublicMessageObject normal = chat.messages[ChatGroupType.NORMAL][chat.messages[ChatGroupType.NORMAL].Count - 1];
        PublicMessageObject guild = chat.messages[ChatGroupType.GUILD][chat.messages[ChatGroupType.GUILD].Count - 1];
        chat.messages[ChatGroupType.NORMAL].Remove(normal);
        chat.messages[ChatGroupType.GUILD].Remove(guild);
        Assert.Equal("Ann", normal.senderDisplayName);
        RankingTitleInfo title = Service.Get<ConfigManager>().GetRankingConfig().GetTitleInfoByIndex(1);
        // Title index 1 makes the guild sender's name the RANKING_CHAT_TITLE format of the title
        // and "Bob"; Ann, sent with -1, keeps her plain name.
        Assert.Equal(string.Format(LocalizationText.RANKING_CHAT_TITLE, Localization.Get(title.name), "Bob"), guild.senderDisplayName);
        // Both messages reached the preview signal, in the order they arrived.
        Assert.Equal(new PublicMessageObject[] { normal, guild }, previews);
        Assert.True(shown);
        // The preview shows the later, guild message's text.
        Assert.Equal(ChatUtils.PublicMessageToText(guild), line);
    }

    [Fact]
    public void AClaimedMessageIsRemovedItsGiftAddedAndTheTotalsSynced()
    {
        UserData user = Service.Get<UserData>();
        UserMessages before = user.messages;
        // Every total the reply overwrites is saved and restored below.
        int gold = user.gold, gem = user.gem, gp = user.gp, clover = user.clover, tickets = user.numOfRaidTickets;
        int wait = 0;
        int dungeonKeys = user.GetDungeonKey(ref wait);
        user.messages = new UserMessages();
        user.messages.messages = new Message[] { new Message { id = 3 }, new Message { id = 4 } };
        // The cached id tells the READ_MESSAGE reply which message it claims: 3 of the two set up.
        SessionStateTests.Signal<CacheServerRequestData>().readMessageRequest = 3;
        ItemInfo removed = null;
        System.Action<ItemInfo> listen = i => removed = i;
        OnRemoveMessageSignal remove = SessionStateTests.Signal<OnRemoveMessageSignal>();
        remove.AddListener(listen);
        SFSObject gift = new SFSObject();
        gift.PutUtfString("type", "Gp");
        gift.PutUtfString("configId", "0");
        gift.PutInt("quantity", 5);
        SFSArray gifts = new SFSArray();
        gifts.AddSFSObject(gift);
        SFSObject key = new SFSObject();
        key.PutInt("numOfKeys", 9);
        // The key's update time is now, so reading the count back gives 9 unchanged.
        key.PutUtfString("lastUpdateTimeInSeconds", RotTime.GetCurrentTimeInSeconds().ToString());
        // The reply carries the new totals; the client sets them as given instead of adding to
        // them.
        SFSObject reply = new SFSObject();
        reply.PutLong("gold", 700L);
        reply.PutInt("gem", 40);
        reply.PutInt("gp", 11);
        reply.PutInt("clover", 2);
        reply.PutInt("raidTicket", 6);
        reply.PutSFSObject("scenarioKey", key);
        reply.PutSFSArray("giftResult", gifts);
        Send("READ_MESSAGE", reply);
        remove.RemoveListener(listen);
        Message[] left = user.messages.messages;
        int goldAfter = user.gold, gpAfter = user.gp, ticketsAfter = user.numOfRaidTickets;
        int keysAfter = user.GetDungeonKey(ref wait);
        // Restored before asserting so the shared UserData is intact even when an assert fails.
        user.messages = before;
        user.gold = gold;
        user.gem = gem;
        user.gp = gp;
        user.clover = clover;
        user.numOfRaidTickets = tickets;
        user.SetDungeonKey(new KeyData { numOfKeys = dungeonKeys, lastUpdateTimeInSeconds = RotTime.GetCurrentTimeInSeconds().ToString() });
        // Message 3 is removed and only 4 is left; the remove signal carries the Gp gift item.
        Assert.Equal(4, Assert.Single(left).id);
        Assert.Equal(ItemInfo.Type.Gp, removed.type);
        // The long gold value 700 arrives as the int total 700.
        Assert.Equal(700, goldAfter);
        Assert.Equal(11, gpAfter);
        Assert.Equal(6, ticketsAfter);
        Assert.Equal(9, keysAfter);
    }

    [Fact]
    public void AFailedClaimReportsTheTextOfItsStatusCode()
    {
        string text = null;
        System.Action<string> listen = t => text = t;
        OnReadMessageFailSignal fail = SessionStateTests.Signal<OnReadMessageFailSignal>();
        fail.AddListener(listen);
        SFSObject status = new SFSObject();
        // A failed status for READ_MESSAGE; the fail signal gets the localized text of the status
        // code's name.
        status.PutUtfString("cmd", "READ_MESSAGE");
        status.PutInt("statusCode", (int)StatusCode.NO_USER_PROPERTY_FOUND);
        Send("NOTIFY_API_STATUS", status);
        fail.RemoveListener(listen);
        Assert.Equal(Localization.Get("NO_USER_PROPERTY_FOUND"), text);
    }
}
