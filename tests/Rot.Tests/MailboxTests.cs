/*
 * Runs the message popup against the fixture's fake game server. The constructor saves the user's
 * messages and totals, puts in three one-gift mails (gold, hero and gem, with ids 1, 2 and 3), and
 * opens the popup. Dispose closes the popup and restores everything. Tests click buttons, read
 * which READ_MESSAGE request went out, and feed back either a reply or a status failure, running
 * frames so it is handled.
 */
using System;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using rot.net.model;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The mailbox: collecting all the messages of a tab one reply at a time, and a failed claim.
[Collection("game")]
public class MailboxTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly UserMessages saved;
    /// <summary>
    /// These hold the user's totals from before the test; ReplyRead also sends them back as the
    /// server's totals.
    /// </summary>
    readonly int gold, gem, gp, clover, tickets, keys;
    readonly MessagePopup popup;

    public MailboxTests(GameFixture game)
    {
        server = game.server;
        saved = user.messages;
        gold = user.gold; gem = user.gem; gp = user.gp; clover = user.clover; tickets = user.numOfRaidTickets;
        int wait = 0;
        // GetDungeonKey needs a ref argument; the value it leaves in wait is not used.
        keys = user.GetDungeonKey(ref wait);
        user.messages = new UserMessages { messages = new[] { Mail(1, "Gold"), Mail(2, "Hero"), Mail(3, "Gem") } };
        Service.Get<SignalManager>().showMessagePopupSignal.Dispatch();
        popup = UnityEngine.Object.FindObjectOfType<MessagePopup>();
    }

    public void Dispose()
    {
        // The popup's mediator hears every message removal while the popup lives.
        UnityEngine.Object.Destroy(popup.gameObject);
        // Unity destroys objects at the end of a frame, so a frame runs here before the messages
        // are put back under the closed popup.
        EngineLoop.RunFrame();
        user.messages = saved;
        user.gold = gold; user.gem = gem; user.SetGP(gp); user.SetClover(clover); user.SetRaidTicket(tickets);
        // The key count is restored with the current time as its update time.
        user.SetDungeonKey(new KeyData { numOfKeys = keys, lastUpdateTimeInSeconds = RotTime.GetCurrentTimeInSeconds().ToString() });
    }

    static Message Mail(int id, string giftType)
    {
        // giftType must be the name of an ItemInfo.Type member, or Enum.Parse throws.
        return new Message { id = id, gifts = new[] { new ItemInfo { type = (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), giftType), configId = "1", quantity = 1 } } };
    }

    int LastRead()
    {
        GameServer.Request last = server.Requests.Last();
        // The result is -1 when the last request is some other command. Last throws if no request
        // has been sent yet.
        return last.Command == "READ_MESSAGE" ? last.Params.GetInt("messageId") : -1;
    }

    void ReplyRead(bool withGift = true)
    {
        SFSObject reply = new SFSObject();
        // The reply carries the saved totals, so handling it sets the user's amounts back to them.
        reply.PutLong("gold", gold);
        reply.PutInt("gem", gem);
        reply.PutInt("gp", gp);
        reply.PutInt("clover", clover);
        reply.PutInt("raidTicket", tickets);
        reply.PutSFSObject("scenarioKey", new SFSObject());
        SFSObject gift = new SFSObject();
        gift.PutUtfString("type", "Gold");
        gift.PutInt("quantity", 1);
        SFSArray gifts = new SFSArray();
        // Passing withGift as false sends an empty giftResult array.
        if (withGift) gifts.AddSFSObject(gift);
        reply.PutSFSArray("giftResult", gifts);
        server.Respond("READ_MESSAGE", reply);
        // Three frames give the client time to process the reply.
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    [Fact]
    public void CollectAllClaimsTheTabsMessagesOneAfterTheOthersReply()
    {
        UICamera.Click(popup.collectAllBtn.gameObject);
        EngineLoop.RunFrame();
        // The first claim goes to id 1. After its reply, ids 2 and 3 remain, and the next claim
        // skips the hero mail 2 and goes to 3.
        Assert.Equal(1, LastRead());
        ReplyRead();
        Assert.Equal(new[] { 2, 3 }, user.messages.messages.Select(m => m.id));
        Assert.Equal(3, LastRead());
        int sent = server.Requests.Count;
        ReplyRead();
        Assert.Equal(2, Assert.Single(user.messages.messages).id);
        // With no more messages of the tab left, the second reply sends no further request.
        Assert.Equal(sent, server.Requests.Count);
    }

    [Fact]
    public void AClaimWhoseReplyHoldsNoGiftStillTakesTheServersTotals()
    {
        UICamera.Click(popup.collectAllBtn.gameObject);
        EngineLoop.RunFrame();
        // The gem total is raised by 5 so the test can see the reply's total overwrite it.
        user.gem = gem + 5;
        ReplyRead(false);
        Assert.Equal(gem, user.gem);
        Assert.Equal(new[] { 2, 3 }, user.messages.messages.Select(m => m.id));
    }

    [Fact]
    public void TheGuestsMailboxListsEachTabsMessagesAndCollectAllClaimsThem()
    {
        // The guest's own array is kept aside because claiming removes from saved itself; the
        // finally block puts the array back.
        Message[] guest = saved.messages;
        user.messages = saved;
        try
        {
            UICamera.Click(popup.tabs.First(t => t.type == MessageTabType.RESOURCES).gameObject);
            MessageItemView row = Assert.Single(popup.wrapContent.GetComponentsInChildren<MessageItemView>());
            Assert.Equal(new[] { "Welcome", "Game team", "Some gold to start with.", Utils.GetGoldPackIcon(null), "100" },
                new[] { row.lb_title.text, row.lb_sender.text, row.lb_content.text, row.sp_gift.spriteName, row.lb_quantity.text });
            UICamera.Click(popup.collectAllBtn.gameObject);
            EngineLoop.RunFrame();
            Assert.Equal(1, LastRead());
            ReplyRead();
            Assert.Empty(popup.wrapContent.GetComponentsInChildren<MessageItemView>());
            // Once the tab's only message is claimed, the empty-list marker is shown.
            Assert.True(popup.lb_empty.activeSelf);
            UICamera.Click(popup.tabs.First(t => t.type == MessageTabType.DRAW).gameObject);
            Assert.Equal("A new friend", Assert.Single(popup.wrapContent.GetComponentsInChildren<MessageItemView>()).lb_title.text);
        }
        finally
        {
            saved.messages = guest;
        }
    }

    [Fact]
    public void TheDrawTabHoldsTheHeroGiftsAndCollectsOnlyThem()
    {
        // On the draw tab, collect-all claims only hero mail 2 and leaves mails 1 and 3.
        UICamera.Click(popup.tabs.First(t => t.type == MessageTabType.DRAW).gameObject);
        UICamera.Click(popup.collectAllBtn.gameObject);
        EngineLoop.RunFrame();
        Assert.Equal(2, LastRead());
        ReplyRead();
        Assert.Equal(new[] { 1, 3 }, user.messages.messages.Select(m => m.id));
        UICamera.Click(popup.tabs.First(t => t.type == MessageTabType.RESOURCES).gameObject);
    }

    [Fact]
    public void AFailedClaimWarnsWithTheStatusTextAndStopsCollecting()
    {
        string warned = null;
        Action<string> listen = s => warned = s;
        Service.Get<SignalManager>().showWarningPopupSignal.AddListener(listen);
        UICamera.Click(popup.collectAllBtn.gameObject);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "READ_MESSAGE");
        // The failure arrives as a NOTIFY_API_STATUS naming the READ_MESSAGE command and the
        // status code as an int.
        status.PutInt("statusCode", (int)StatusCode.UNREAD_MESSAGE_NOT_FOUND);
        server.Respond("NOTIFY_API_STATUS", status);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
        Service.Get<SignalManager>().showWarningPopupSignal.RemoveListener(listen);
        // The warning text is the localized string keyed by the status code's name.
        Assert.Equal(Localization.Get("UNREAD_MESSAGE_NOT_FOUND"), warned);
        int sent = server.Requests.Count;
        // After the failure, a removed-message signal sends no new claim, so collecting has
        // stopped.
        GuildAccountRequestTests.Signal<OnRemoveMessageSignal>().Dispatch(new ItemInfo());
        Assert.Equal(sent, server.Requests.Count);
    }

    [Fact]
    public void AMessageIsAddedOnlyUnderAnIdNotYetThere()
    {
        Message again = Mail(3, "Gold");
        // The repeated id 3 is ignored and the stored message stays; the new id 4 is added at the
        // end, and a missing id returns null.
        user.messages.AddMessage(again);
        user.messages.AddMessage(Mail(4, "Gold"));
        Assert.Equal(new[] { 1, 2, 3, 4 }, user.messages.messages.Select(m => m.id));
        Assert.NotSame(again, user.messages.findMessageById(3));
        Assert.Null(user.messages.findMessageById(9));
    }
}
