/*
 * Tests how the server's guild notices and command replies change the player's joined guild, and
 * when the player sees a popup rather than a new log. xUnit makes a new instance for each test, so
 * the constructor sets up every test afresh: it listens for error popups, starts on the world map
 * and gives the player guild 7 "Wolves" with three members, "guest-1" being master. Dispose
 * removes the listener and returns to the main scene. Send pushes a command through the fixture
 * server and runs frames until it is handled, and Obj builds its payload. The tests then assert on
 * the shared guild object, the user's guild data and the collected popups.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.main;
using rot.main.guild;
using rot.main.telvodexager;
using strange.extensions.context.impl;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// The server's guild notices and replies, as they reach the joined guild of the player.
[Collection("game")]
public class GuildTests : IDisposable
{
    /// <summary>
    /// The fixture's fake server, used to push commands to the client.
    /// </summary>
    readonly GameServer server;
    /// <summary>
    /// Popups raised during the current test, in order.
    /// </summary>
    readonly List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
    readonly Action<ErrorPopupParameter> onPopup;
    readonly Guild guild;

    public GuildTests(GameFixture game)
    {
        server = game.server;
        onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        // Tests start on the world map; the promotion and kick tests show that a notice raises no
        // popup there.
        Service.Get<GameStaticData>().currentScene = SceneType.WORLDMAP;
        guild = new Guild { id = 7, name = "Wolves", level = 2, gc = 100 };
        // "guest-1" is the id the kick test treats as the player's own, and it is the only master
        // at the start.
        guild.guildMembers = new[] { Member("guest-1", "Guest", true), Member("u2", "Bob", false), Member("u3", "Cid", false) };
        // The guild data starts with no join requests and no logs, so each test sees only what its
        // own notices add.
        User().userGuildData = new UserGuildData { guildJoiningRequests = new GuildJoiningRequest[0], logs = new BaseActionLog[0] };
        User().userGuildData.joinedGuild = guild;
    }

    public void Dispose()
    {
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Service.Get<GameStaticData>().currentScene = SceneType.MAIN;
    }

    static UserData User() { return Service.Get<UserData>(); }

    static GuildMemberData Member(string id, string name, bool master)
    {
        return new GuildMemberData { userId = id, displayName = name, isGuildMaster = master };
    }

    /// <summary>
    /// Three frames let the pushed command reach its handler before the test asserts.
    /// </summary>
    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// Takes key and value pairs and picks the put method by the value's type: Obj("guildId", 7,
    /// "coin", 30L) stores an int and a long. Any value that is not an int, a long or a string is
    /// cast to ISFSObject, so the argument count must be even.
    /// </summary>
    static SFSObject Obj(params object[] kv)
    {
        SFSObject o = new SFSObject();
        for (int i = 0; i < kv.Length; i += 2)
        {
            if (kv[i + 1] is int) o.PutInt((string)kv[i], (int)kv[i + 1]);
            else if (kv[i + 1] is long) o.PutLong((string)kv[i], (long)kv[i + 1]);
            else if (kv[i + 1] is string) o.PutUtfString((string)kv[i], (string)kv[i + 1]);
            else o.PutSFSObject((string)kv[i], (ISFSObject)kv[i + 1]);
        }
        return o;
    }

    [Fact]
    public void ACheckInByAnotherMemberBecomesTheGuildsCurrentCheckInDay()
    {
        SFSObject day = Obj("day", "2024-05-01", "coin", 30L);
        // String arrays have no case in Obj, so they are added separately.
        day.PutUtfStringArray("userIds", new[] { "u2" });
        // The sent checkInDay replaces the guild's current check-in day.
        Send("NOTIFY_GUILD_CHECK_IN", Obj("guildId", 7, "userCheckIn", "u2", "checkInCoinAddedToGuild", 30, "currentUserGuildCoin", 5L, "currentGuildCoin", 130L, "checkInDay", day));
        Assert.Equal("2024-05-01", guild.currentCheckInDay.day);
        Assert.Equal(new[] { "u2" }, guild.currentCheckInDay.userIds);
    }

    [Fact]
    public void AnAcceptedJoinRequestHandsOnTheSentGuildAndDropsTheRequest()
    {
        // The player has no guild and is on the main scene, so the accepted request should hand
        // over a guild and raise a popup.
        User().userGuildData.joinedGuild = null;
        User().userGuildData.AddRequest(new GuildJoiningRequest { requestId = "r1", guildId = 9, userId = "guest-1" });
        Service.Get<GameStaticData>().currentScene = SceneType.MAIN;
        Guild joined = null;
        Action<Guild> onJoined = g => joined = g;
        // The joined signal is not on SignalManager; it is fetched from the injection binder of
        // the MainBoostrap context.
        OnUpdateUserGuildJoinedSignal signal = ((MVCSContext)GameObject.Find("MainBoostrap").GetComponent<MainBoostrap>().context).injectionBinder.GetInstance<OnUpdateUserGuildJoinedSignal>();
        signal.AddListener(onJoined);
        // An "Accepted" status that comes with guild 9 "Bears".
        Send("NOTIFY_GUILD_JOINING_REQUEST_STATUS", Obj("response", Obj("requestId", "r1", "guildId", 9, "userId", "guest-1", "status", "Accepted"),
            "joinedGuild", Obj("id", 9, "name", "Bears", "level", 3)));
        signal.RemoveListener(onJoined);
        Assert.Equal("Bears", joined.name);
        Assert.Empty(User().userGuildData.guildJoiningRequests);
        Assert.Equal(string.Format(LocalizationText.JOIN_GUILD_ACTION_LOG, "Bears"), Assert.Single(popups).content);
    }

    [Fact]
    public void ARefusedJoinRequestIsOnlyDropped()
    {
        User().userGuildData.AddRequest(new GuildJoiningRequest { requestId = "r2", guildId = 9, userId = "guest-1" });
        // With a "Rejected" status the current guild stays, the request is removed and no popup is
        // raised.
        Send("NOTIFY_GUILD_JOINING_REQUEST_STATUS", Obj("response", Obj("requestId", "r2", "guildId", 9, "userId", "guest-1", "status", "Rejected")));
        Assert.Same(guild, User().userGuildData.joinedGuild);
        Assert.Empty(User().userGuildData.guildJoiningRequests);
        Assert.Empty(popups);
    }

    [Fact]
    public void ALevelUpTakesTheServersLevelAndCoin()
    {
        // The server's level 3 and coin 40 overwrite level 2 and coin 100.
        Send("NOTIFY_GUILD_LEVELED_UP", Obj("guildId", 7, "currentGuildLevel", 3, "currentGuildCoin", 40L));
        Assert.Equal(3, guild.level);
        Assert.Equal(40L, guild.gc);
    }

    [Fact]
    public void APromotionSeenOnTheMainScreenIsAPopupElsewhereALog()
    {
        // On the main scene the promotion raises a popup naming the guild.
        Service.Get<GameStaticData>().currentScene = SceneType.MAIN;
        Send("NOTIFY_GUILD_MEMBER_PROMOTION", Obj("guildId", 7, "formerGuildMasterUserId", "guest-1", "presentGuildMasterUserId", "u2"));
        Assert.True(guild.GetMemberData("u2").isGuildMaster);
        Assert.False(guild.GetMemberData("guest-1").isGuildMaster);
        Assert.Equal(string.Format(LocalizationText.GUILD_MEMBER_PROMOTE_LOG, "Wolves"), Assert.Single(popups).content);

        // On the world map the next promotion still moves the master flag, but it adds one
        // GuildMasterPromotionActionLog instead of a popup.
        Service.Get<GameStaticData>().currentScene = SceneType.WORLDMAP;
        int logs = User().userGuildData.logs.Length;
        Send("NOTIFY_GUILD_MEMBER_PROMOTION", Obj("guildId", 7, "formerGuildMasterUserId", "u2", "presentGuildMasterUserId", "u3"));
        Assert.True(guild.GetMemberData("u3").isGuildMaster);
        Assert.Single(popups);
        Assert.IsType<GuildMasterPromotionActionLog>(User().userGuildData.logs[User().userGuildData.logs.Length - 1]);
        Assert.Equal(logs + 1, User().userGuildData.logs.Length);
    }

    [Fact]
    public void PromotingAMemberNamesTheNewLeaderOnlyWhenTheMemberIsKnown()
    {
        // The reply to the player's own promotion names the new leader by display name, "Cid" for
        // "u3".
        Send("PROMOTE_GUILD_MEMBER", Obj("guildId", 7, "formerGuildMasterUserId", "guest-1", "presentGuildMasterUserId", "u3"));
        Assert.True(guild.GetMemberData("u3").isGuildMaster);
        Assert.Equal(string.Format(LocalizationText.IS_THE_LEADER_NOW, "Cid"), Assert.Single(popups).content);

        // With an unknown new master the former one still loses the flag, but no popup is raised
        // because there is no name to show.
        Send("PROMOTE_GUILD_MEMBER", Obj("guildId", 7, "formerGuildMasterUserId", "u3", "presentGuildMasterUserId", "nobody"));
        Assert.False(guild.GetMemberData("u3").isGuildMaster);
        Assert.Single(popups);
    }

    [Fact]
    public void AFailedGuildRequestShowsItsStatusText()
    {
        // A failed guild command raises a popup showing the localized name of its status code; the
        // promotion itself is not applied, so "guest-1" stays master.
        Send("NOTIFY_API_STATUS", Obj("cmd", "PROMOTE_GUILD_MEMBER", "statusCode", (int)StatusCode.NOT_ENOUGH_KEY));
        Send("NOTIFY_API_STATUS", Obj("cmd", "WRITE_GUILD_NOTICE", "statusCode", (int)StatusCode.INVALID_PACKAGE));
        Assert.Equal(new[] { Localization.Get("NOT_ENOUGH_KEY"), Localization.Get("INVALID_PACKAGE") }, popups.ConvertAll(p => p.content));
        Assert.True(guild.GetMemberData("guest-1").isGuildMaster);
    }

    [Fact]
    public void AnotherMemberKickedLeavesTheListWithAKickLog()
    {
        // Kicking "u2" takes the list from 3 to 2 and adds a KickActionLog whose objectExtras is
        // the display name sent.
        Send("NOTIFY_KICKED_GUILD_MEMBER", Obj("guildId", 7, "kickedMemberId", "u2", "kickedMemberDisplayName", "Bob"));
        Assert.Null(guild.GetMemberData("u2"));
        Assert.Equal(2, guild.guildMembers.Length);
        KickActionLog log = Assert.IsType<KickActionLog>(Assert.Single(guild.logs));
        Assert.Equal("Bob", log.objectExtras);
    }

    [Fact]
    public void BeingKickedLeavesNoGuildAndTellsMeByWhereIAm()
    {
        // When the player is kicked in the guild home town, the guild is cleared and a popup with
        // a callback is raised.
        Service.Get<GameStaticData>().currentScene = SceneType.GUILD_HOME_TOWN;
        Send("NOTIFY_KICKED_GUILD_MEMBER", Obj("guildId", 7, "kickedMemberId", "guest-1", "kickedMemberDisplayName", "Guest"));
        Assert.Null(User().userGuildData.joinedGuild);
        ErrorPopupParameter popup = Assert.Single(popups);
        Assert.Equal(string.Format(LocalizationText.GUILD_KICK_OUT_ACTION_LOG, "Wolves"), popup.content);
        Assert.NotNull(popup.callback);

        // The guild is restored so that the same kick can be replayed on the world map, where it
        // only appends a log carrying the guild name.
        User().userGuildData.joinedGuild = guild;
        Service.Get<GameStaticData>().currentScene = SceneType.WORLDMAP;
        Send("NOTIFY_KICKED_GUILD_MEMBER", Obj("guildId", 7, "kickedMemberId", "guest-1", "kickedMemberDisplayName", "Guest"));
        Assert.Null(User().userGuildData.joinedGuild);
        Assert.Single(popups);
        BaseActionLog log = User().userGuildData.logs[User().userGuildData.logs.Length - 1];
        Assert.Equal("Wolves", log.extras);
    }

    [Fact]
    public void AMemberWhoLeftIsLoggedByNameAndRemoved()
    {
        // The notice carries only the id, so "Cid" in the log comes from the member list.
        Send("NOTIFY_LEFT_GUILD_MEMBER", Obj("leftMemberUserId", "u3"));
        Assert.Null(guild.GetMemberData("u3"));
        Assert.Equal("Cid", Assert.Single(guild.logs).subjectExtras);
    }

    [Fact]
    public void AJoinRequestToMyGuildIsAddedToItsRequests()
    {
        // A request to the player's guild goes into guild.requests, not the player's own joining
        // requests.
        Send("NOTIFY_NEW_GUILD_JOINING_REQUEST", Obj("requestWithFullRequesterData", Obj("requestId", "r9", "guildId", 7)));
        Assert.Equal("r9", Assert.Single(guild.requests).requestId);
    }

    [Fact]
    public void ANewMemberBringsTheWholeGuildAsTheServerHasIt()
    {
        // The whole joined guild is replaced by a new object built from the payload.
        Send("NOTIFY_NEWLY_JOINED_GUILD_MEMBER", Obj("joinedGuild", Obj("id", 7, "name", "Wolves", "level", 4)));
        Assert.Equal(4, User().userGuildData.joinedGuild.level);
        Assert.NotSame(guild, User().userGuildData.joinedGuild);
    }

    [Fact]
    public void ANoticeFromTheServerOrMyOwnEditReplacesTheNotice()
    {
        // A server notice and the reply to the player's own edit both overwrite the notice.
        Send("NOTIFY_NEW_GUILD_NOTICE", Obj("guildId", 7, "notice", "raid at 9"));
        Assert.Equal("raid at 9", guild.notice);
        Send("WRITE_GUILD_NOTICE", Obj("guildId", 7, "notice", "raid at 10"));
        Assert.Equal("raid at 10", guild.notice);
    }

    [Fact]
    public void ADonationAddsToTheDaysTotalAndTheDonorAndIsLogged()
    {
        // The day's total is a string: "50" plus 20 becomes "70", while gc takes the sent 120 as
        // it is.
        guild.totalDonatedCoinOfDay = "50";
        Send("NOTIFY_NEWLY_DONATED_GUILD_COIN", Obj("guildMemberUserId", "u2", "amount", 20, "currentGuildCoin", 120L));
        Assert.Equal(120L, guild.gc);
        Assert.Equal("70", guild.totalDonatedCoinOfDay);
        Assert.Equal(20, guild.GetMemberData("u2").donatedCoinOfDay);
        BaseActionLog log = Assert.Single(guild.logs);
        Assert.Equal("Bob", log.subjectExtras);
        Assert.Equal("20", log.extras);
    }

    [Fact]
    public void EditedGuildInfoIsCopiedOntoMyGuild()
    {
        // Each sent field overwrites its match on the guild.
        Send("NOTIFY_NEWLY_EDITED_GUILD_INFO", Obj("levelRequirement", 15, "icon", 3, "iconColor", 2, "privacy", (int)GuildPrivacy.Closed, "slogan", "onward"));
        Assert.Equal(15, guild.levelRequirement);
        Assert.Equal(3, guild.icon);
        Assert.Equal(2, guild.iconColor);
        Assert.Equal(GuildPrivacy.Closed, guild.privacy);
        Assert.Equal("onward", guild.slogan);
    }

    [Fact]
    public void AHeroOfferedForHireIsAddedAndEachHireCounted()
    {
        // The offered paper is added under its id; the two hire notices that follow take its
        // hiringCount to 2.
        Send("NOTIFY_HERO_AVAILABLE_FOR_HIRE", Obj("paper", Obj("paperId", "p1", "ownerUserId", "u2", "heroConfigId", 10, "price", 5)));
        Assert.Equal(10, guild.GetHeroPaper("p1").heroConfigId);
        Send("NOTIFY_NEWLY_HIRED_HERO", Obj("hirer", "u3", "paperId", "p1"));
        Send("NOTIFY_NEWLY_HIRED_HERO", Obj("hirer", "guest-1", "paperId", "p1"));
        Assert.Equal(2, guild.GetHeroPaper("p1").hiringCount);
    }

    [Fact]
    public void AResetWorldReplacesTheWorldOfTheSameId()
    {
        // The reset replaces world 1 with a new object, keeps the count at 2 and sets gc to the
        // sent 90.
        guild.worlds = new[] { new World { id = 1 }, new World { id = 2 } };
        World old = guild.GetWorld(1);
        Send("NOTIFY_NEWLY_RESET_SCENARIO_GUILD_WORLD", Obj("guildId", 7, "currentGuildCoin", 90L, "newWorld", Obj("id", 1)));
        Assert.Equal(90L, guild.gc);
        Assert.Equal(2, guild.worlds.Length);
        Assert.NotSame(old, guild.GetWorld(1));
    }
}
