/*
 * Exercises the scenario flow around a run: world-map popups, the elite start and the
 * end-of-battle reply. The popups covered are dungeon info, briefing, raid preparation, revive,
 * key tooltip, battle menu, story dialog and story reward. Each is driven by signals, simulated
 * clicks and faked replies pushed through the shared server. Popups are found with Opened, and the
 * objects a test opens are added to made for Dispose to destroy. Dispose then runs a frame,
 * restores the dungeon and team, sets the scene index to -1 and clears the battle id. A test saves
 * any shared state it changes and restores it in its finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.view;
using rot.net;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// A scenario run from the world map: the dungeon's info and briefing, the elite start, the end reply
// that levels a hero, the raid and the result screen.
[Collection("game")]
public class ScenarioRunTests : IDisposable
{
    readonly GameServer server;
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    readonly DungeonInfo wasDungeon;
    readonly DungeonTeamTelvoDexager wasTeam;
    /// <summary>
    /// Objects opened during a test; Dispose destroys each one.
    /// </summary>
    readonly List<GameObject> made = new List<GameObject>();

    public ScenarioRunTests(GameFixture game)
    {
        server = game.server;
        // Captured in the constructor, because the tests' loadDungeonDataSignal dispatches replace
        // both values.
        wasDungeon = dungeon.CurrentDungeon;
        wasTeam = statics.dungeonTeamTelvoDexager;
    }

    public void Dispose()
    {
        foreach (GameObject go in made) UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        dungeon.CurrentDungeon = wasDungeon;
        // The scene index is set to -1 rather than restored from a saved value.
        dungeon.CurrentScenes = -1;
        statics.dungeonTeamTelvoDexager = wasTeam;
        statics.battleID = null;
    }

    [Fact]
    public void AnEndReplyThatLevelsAHeroGoesOnToTheRewardsAndUnlocksTheNextDungeon()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        UserData user = Service.Get<UserData>();
        WorldMapData map = Service.Get<WorldMapData>();
        HeroCollectData hero = Service.Get<UserCollectData>().GetHeroCollectData(1);
        // Gold, the hero's level and the hero's exp are saved; the finally block restores the
        // level and exp through SetHeroLv.
        int gold = user.gold, lv = hero.lv, exp = hero.exp;
        ScenarioProgress[] progresses = map.scenarioProgresses;
        // With only scenario 1 in progress, the best time and the unlock of scenario 2 checked
        // below come from this end reply.
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1 } };
        int rewards = 0;
        int[] finished = null;
        Action onReward = () => rewards++;
        // The float time is truncated to an int, so the pair can be compared with { 3, 40 }.
        Action<int, float> onFinish = (s, t) => finished = new[] { s, (int)t };
        Service.Get<SignalManager>().popupRewardSignal.AddListener(onReward);
        SessionStateTests.Signal<FinishBattleSignal>().AddListener(onFinish);
        SFSObject heroExp = new SFSObject();
        // Hero exp is keyed by the hero id as a string. The array's first value, lv + 1, is the
        // level the hero is expected to reach.
        heroExp.PutIntArray("1", new[] { lv + 1, 0 });
        SFSObject reply = new SFSObject();
        reply.PutInt("star", 3);
        reply.PutInt("battleDuration", 40);
        reply.PutUtfString("gold", gold.ToString());
        reply.PutUtfString("userExp", user.exp.ToString());
        reply.PutSFSObject("heroExp", heroExp);
        try
        {
            // A single frame after the reply is enough for the level-up, the finish signal, one
            // reward popup, the best time and the unlock of scenario 2.
            server.Respond("SCENARIO_END_BATTLE", reply);
            EngineLoop.RunFrame();
            Assert.Equal(lv + 1, hero.lv);
            Assert.Equal(new[] { 3, 40 }, finished);
            Assert.Equal(1, rewards);
            Assert.Equal(40, map.GetScenarioProgress(1).bestTime);
            Assert.True(map.IsScenarioUnlocked(2));
        }
        finally
        {
            Service.Get<SignalManager>().popupRewardSignal.RemoveListener(onReward);
            SessionStateTests.Signal<FinishBattleSignal>().RemoveListener(onFinish);
            Service.Get<UserCollectData>().SetHeroLv(1, lv, exp, false);
            map.scenarioProgresses = progresses;
        }
    }

    [Fact]
    public void AnEliteStartTakesTheTeamItsRulesAllowAndOpensTheArena()
    {
        // Dungeon 4 is loaded; the start reply below is expected to put the current dungeon in
        // ELITE mode.
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(4);
        UserData user = Service.Get<UserData>();
        // The key count, the world and the mode are saved, because entering the arena changes
        // them; the finally block restores each.
        int keys = user.dungeonKeys;
        EntityWorld world = Service.Get<EntityWorld>();
        GameMode mode = Service.Get<GameModeData>().CurrentMode;
        string node = null;
        Action<string> onNode = n => node = n;
        Service.Get<SignalManager>().goToNodeSignal.AddListener(onNode);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "e1");
        reply.PutInt("seed", 3);
        reply.PutUtfString("buffGoldEventTimeLeft", "0");
        reply.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        try
        {
            server.Respond("SCENARIO_ELITE_START_BATTLE", reply);
            EngineLoop.RunFrame();
            Assert.Equal(DungeonMode.ELITE, dungeon.CurrentDungeon.mode);
            // The start asks to go to the "BattleArena" node and stores the reply's battle id.
            Assert.Equal("BattleArena", node);
            Assert.Equal("e1", statics.battleID);
            // Waits, with a limit of 300, until a different entity world is registered, meaning
            // the arena was built.
            Assert.True(Host.RunUntil(() => Service.Get<EntityWorld>() != world, 300));
        }
        finally
        {
            Service.Get<SignalManager>().goToNodeSignal.RemoveListener(onNode);
            // Adding the difference brings the key count back to the saved value, whichever way it
            // moved.
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
            // The arena it opened is left, as a player leaves it.
            if (Service.Get<EntityWorld>() != world) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
            Service.Get<GameModeData>().CurrentMode = mode;
            Time.timeScale = 1f;
        }
    }

    /// <summary>
    /// Returns the last active instance found, or null when none is active. Hidden leftovers from
    /// earlier popups are skipped, so a freshly shown popup is picked over them.
    /// </summary>
    static T Opened<T>() where T : Component
    {
        T found = null;
        foreach (T each in GameObject.FindObjectsOfType<T>()) if (each.gameObject.activeInHierarchy) found = each;
        return found;
    }

    [Fact]
    public void ADungeonsInfoListsItsMonstersAndRewardsAndEnteringOpensItsBriefing()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        Service.Get<SignalManager>().showDungeonInfoPopupSignal.Dispatch();
        DungeonInfoView info = Opened<DungeonInfoView>();
        made.Add(info.gameObject);
        // The reward and monster slots are read after one frame.
        EngineLoop.RunFrame();
        List<string> shown = new List<string>();
        foreach (DungeonInfoRewardSlotView slot in info.rewardRoot.GetComponentsInChildren<DungeonInfoRewardSlotView>()) shown.Add(slot.icon.spriteName);
        List<RewardInfo> group = Service.Get<ConfigManager>().GetRewardConfig().GetPossibleRewards();
        Assert.NotEmpty(shown);
        // One reward slot is expected for each possible reward from the config, and each of those
        // rewards must be in reward group 1.
        Assert.Equal(group.Count, shown.Count);
        Assert.All(group, r => Assert.Equal(1, r.rewardGroup));
        Assert.Single(info.monsterRoot.GetComponentsInChildren<DungeonInfoMobSlotView>());
        Assert.EndsWith("Dungeon 1", info.stageLb.text);

        // Clicking enter is expected to hide the info popup and open the briefing.
        UICamera.Click(info.enterDungeonBtn.gameObject);
        DungeonBriefingPopup briefing = Opened<DungeonBriefingPopup>();
        made.Add(briefing.gameObject);
        Assert.False(info.gameObject.activeSelf);
        // The briefing shows the configured key cost and the player's raid ticket count.
        Assert.Equal(Service.Get<ConfigManager>().GetConstantConfig().dungeonKeyRequired.ToString(), briefing.lb_key.text);
        Assert.Equal(Service.Get<UserData>().numOfRaidTickets.ToString(), briefing.lb_raidticket.text);
        Assert.NotNull(briefing.GetComponentInChildren<TeamView>());
        Assert.NotNull(briefing.GetComponentInChildren<UserResourcesView>());
        // The request count is taken first, so only requests sent by the click are searched:
        // GetRange(before, count - before).
        int before = server.Requests.Count;
        UICamera.Click(briefing.btn_start);
        Assert.Contains(server.Requests.GetRange(before, server.Requests.Count - before), r => r.Command == "SCENARIO_START_BATTLE" && r.Params.GetInt("scenarioId") == 1);
    }

    [Fact]
    public void ARaidFromItsPopupSendsTheTicketAndItsResultRecountsTheEntriesLeftAndAVipPlayersMultiRaidSweepsTheRest()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        UserData user = Service.Get<UserData>();
        WorldMapData map = Service.Get<WorldMapData>();
        ScenarioProgress[] progresses = map.scenarioProgresses;
        Assets.Scripts.net.model.userdata.SecondVipData vip = user.secondVipData;
        EventData events = user.eventData;
        int gold = user.gold, gems = user.gem, tickets = user.numOfRaidTickets, wait = 0;
        int keys = user.GetDungeonKey(ref wait);
        // Scenario 1 is marked as cleared once.
        map.scenarioProgresses = new[] { new ScenarioProgress { scenarioId = 1, clearCount = 1 } };
        user.SetRaidTicket(10);
        // VIP level 2 is set, and the multi-raid button is then expected to be shown.
        user.secondVipData = new Assets.Scripts.net.model.userdata.SecondVipData { vipLevel = 2 };
        // The daily clear limit for normal dungeons. The label starts at max/max and is expected
        // to drop by one for each raid.
        int max = WorldMapTools.GetClearDungeonMax(DungeonMode.NORMAL);
        RecUsingRaidTicket shown = null;
        Action<RecUsingRaidTicket> onShown = r => shown = r;
        SessionStateTests.Signal<ShowRaidSuccessfulPopupSignal>().AddListener(onShown);
        try
        {
            Service.Get<SignalManager>().showRaidPreparationPopupSignal.Dispatch();
            RaidPreparationPopup popup = Opened<RaidPreparationPopup>();
            made.Add(popup.gameObject);
            EngineLoop.RunFrame();
            Assert.Equal(":  " + max + "/" + max, popup.lb_dailyChallenge.text);
            Assert.True(popup.btn_raidtotal.activeSelf);
            int before = server.Requests.Count;
            UICamera.Click(popup.btn_raid);
            Assert.Contains(server.Requests.GetRange(before, server.Requests.Count - before), r => r.Command == "USE_RAID_TICKET" && r.Params.GetInt("scenarioId") == 1);
            SFSObject round = new SFSObject();
            // One round with 100 gold and a pickup of 4 gems; currentGold carries the player's
            // gold plus 100.
            round.PutInt("rewardGold", 100);
            SFSObject gem = new SFSObject();
            gem.PutInt("type", (int)rot.net.model.ItemInfo.Type.Gem);
            gem.PutInt("quantity", 4);
            round.PutSFSObject("pickupReward", gem);
            SFSArray rounds = new SFSArray();
            rounds.AddSFSObject(round);
            SFSObject reply = new SFSObject();
            reply.PutSFSArray("rewards", rounds);
            reply.PutSFSArray("eventDrops", new SFSArray());
            reply.PutUtfString("currentGold", (gold + 100).ToString());
            server.Respond("USE_RAID_TICKET", reply);
            EngineLoop.RunFrame();
            Assert.NotNull(shown);
            // One raid uses one of the 10 tickets, leaving 9.
            Assert.Equal(9, user.numOfRaidTickets);
            Assert.Equal(gold + 100, user.gold);
            Assert.Equal(gems + 4, user.gem);
            Assert.Equal(":  " + (max - 1) + "/" + max, popup.lb_dailyChallenge.text);

            before = server.Requests.Count;
            UICamera.Click(popup.btn_raidtotal);
            // Single requires exactly one multi-raid request, and its count must be max - 1, the
            // entries left after the first raid.
            Assert.Equal(max - 1, server.Requests.Skip(before).Single(r => r.Command == "USE_MULTIPLE_RAID_TICKET").Params.GetInt("count"));
            // The same reply is reused for the sweep, with its rewards array emptied.
            reply.PutSFSArray("rewards", new SFSArray());
            server.Respond("USE_MULTIPLE_RAID_TICKET", reply);
            EngineLoop.RunFrame();
            // After the sweep, both the tickets and the daily entries are expected at 0.
            Assert.Equal(0, user.numOfRaidTickets);
            Assert.Equal(":  0/" + max, popup.lb_dailyChallenge.text);
        }
        finally
        {
            SessionStateTests.Signal<ShowRaidSuccessfulPopupSignal>().RemoveListener(onShown);
            map.scenarioProgresses = progresses;
            user.secondVipData = vip;
            user.eventData = events;
            user.gold = gold;
            user.gem = gems;
            user.SetRaidTicket(tickets);
            // The key count goes back through SetDungeonKey, stamped with the current time as its
            // last update.
            user.SetDungeonKey(new KeyData { numOfKeys = keys, lastUpdateTimeInSeconds = RotTime.GetCurrentTimeInSeconds().ToString() });
            // The success popups have no stored reference, so they are found by name prefix and
            // handed to made for Dispose.
            foreach (BasePopup done in GameObject.FindObjectsOfType<BasePopup>()) if (done.name.StartsWith("RaidSuccessfulPopup")) made.Add(done.gameObject);
        }
    }

    [Fact]
    public void ABriefingReachedWhileRepeatingGoesOnToTheNextRunThroughThePreparePopup()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(1);
        // Auto-repeat is switched on before the briefing opens, so the briefing takes the repeat
        // path.
        Service.Get<SignalManager>().startAutoRepeatSignal.Dispatch();
        int before = server.Requests.Count;
        try
        {
            Service.Get<SignalManager>().showDungeonBriefingPopupSignal.Dispatch();
            made.Add(Opened<DungeonBriefingPopup>().gameObject);
            made.Add(Opened<PrepareAutoPlayPopup>().gameObject);
            // The repeat path sends an "AUTOPLAY" request for dungeon 1, which must appear among
            // the new requests.
            Assert.Contains(server.Requests.GetRange(before, server.Requests.Count - before), r => r.Command == "AUTOPLAY" && r.Params.GetInt("dungeonId") == 1);
        }
        finally
        {
            // Stopped in finally, so auto-repeat never stays on after this test.
            Service.Get<SignalManager>().stopAutoRepeatSignal.Dispatch();
        }
    }

    [Fact]
    public void AStoryDialogTypesEachLineATapFinishesItTheNextGoesOnAndTheLastRunsWhatComesAfter()
    {
        bool done = false;
        // The delegate runs only after the last line is closed; the test uses it to see when the
        // dialog is done.
        DialogInfos lines = new DialogInfos(new EventDelegate(() => done = true));
        lines.dialogs.Add(new DialogInfo(0, "Guide", "Hello"));
        lines.dialogs.Add(new DialogInfo(0, "Guide", "Go on"));
        Service.Get<SignalManager>().showDialogPopupSignal.Dispatch(lines);
        made.Add(GameObject.FindObjectOfType<DialogPopup>().gameObject);
        StoryLineDialogPopup dialog = Opened<StoryLineDialogPopup>();
        made.Add(dialog.gameObject);
        Assert.Equal("Guide", dialog.lb_name.text);
        Assert.Equal("Hello", dialog.lb_content.text);
        // Two taps per line: the first finishes the typing, and the second moves on, or on the
        // last line closes the dialog and runs the delegate.
        UICamera.Click(dialog.btn_touch);
        UICamera.Click(dialog.btn_touch);
        Assert.Equal("Go on", dialog.lb_content.text);
        UICamera.Click(dialog.btn_touch);
        Assert.False(done);
        UICamera.Click(dialog.btn_touch);
        Assert.True(done);
        Assert.False(dialog.gameObject.activeSelf);
    }

    [Fact]
    public void ClosingAStoryRewardGoesOnWithWhatCameAfter()
    {
        bool closed = false;
        rot.main.story.StoryLineRewardManager story = Service.Get<rot.main.story.StoryLineRewardManager>();
        // The manager's rewards are saved, replaced with one gold gift for the popup and put back
        // right after the dispatch.
        List<GiftInfo> saved = story.GetRewards();
        story.SetStoryLineReward(new List<GiftInfo> { new GiftInfo { type = GiftType.GOLD, quantity = 100 } });
        Service.Get<SignalManager>().showStoryLineRewardPopupSignal.Dispatch(new EventDelegate(() => closed = true));
        story.SetStoryLineReward(saved);
        StoryLineRewardPopup popup = Opened<StoryLineRewardPopup>();
        made.Add(popup.gameObject);
        // The popup keeps its single reward item after the manager's list is restored.
        Assert.Single(popup.GetComponentsInChildren<ReciveGiftItemView>());
        // Five frames of 0.1 seconds each pass before the close button is clicked.
        for (int i = 0; i < 5; i++) EngineLoop.RunFrame(0.1f);
        UICamera.Click(popup.btn_close);
        Assert.True(closed);
        Assert.False(popup.gameObject.activeSelf);
    }

    [Fact]
    public void AReviveOfferLeftUnansweredGivesUpTheBattleWhenItsTimeRunsOut()
    {
        // The revive count is set one below the VIP retry maximum.
        Service.Get<DungeonData>().reviveTimes = Service.Get<UserData>().vipPrivileges.maxDungeonRetryTime - 1;
        bool? won = null;
        Action<bool> onFinish = w => won = w;
        SessionStateTests.Signal<FinishDungeonBattleSignal>().AddListener(onFinish);
        SessionStateTests.Signal<PopupReviveSignal>().Dispatch();
        ReviveSelectionView offer = Opened<ReviveSelectionView>();
        made.Add(offer.gameObject);
        // After one second the timer reads "9" and nothing has finished yet.
        EngineLoop.RunFrame(1f);
        Assert.Null(won);
        Assert.Equal("9", offer.timer.text);
        // Ten more seconds are expected to run the offer out, finishing the battle as lost and
        // hiding the offer.
        for (int i = 0; i < 10; i++) EngineLoop.RunFrame(1f);
        SessionStateTests.Signal<FinishDungeonBattleSignal>().RemoveListener(onFinish);
        Assert.False(won);
        Assert.False(offer.gameObject.activeSelf);
    }

    [Fact]
    public void TheKeyRefillTooltipShowsTheClockAndTheRefillAndFadesAway()
    {
        GameObject icon = new GameObject("keyIcon");
        made.Add(icon);
        // The tooltip is expected to anchor its top to the icon's transform.
        Service.Get<SignalManager>().showKeyRecoveryInfoSignal.Dispatch(UserData.KeyCode.Dungeon, icon.transform);
        KeyRecoveryInfoPopup tip = Opened<KeyRecoveryInfoPopup>();
        made.Add(tip.gameObject);
        Assert.StartsWith(LocalizationText.CURRENT_TIME + ": ", tip.lb_currentTime.text);
        Assert.Contains(LocalizationText.NUMBER_OF_THE_PURCHASED, tip.lb_currentTime.text);
        Assert.Same(icon.transform, tip.wg.topAnchor.target);
        // Twenty frames of 0.5 seconds, 10 seconds in all, are expected to leave the tooltip
        // hidden.
        for (int i = 0; i < 20; i++) EngineLoop.RunFrame(0.5f);
        Assert.False(tip.gameObject.activeSelf);
    }

    [Fact]
    public void TheBattleMenuOpensWithItsResourceBar()
    {
        Service.Get<SignalManager>().showBattleMenuPopupSignal.Dispatch();
        BattleMenuPopup menu = Opened<BattleMenuPopup>();
        made.Add(menu.gameObject);
        Assert.NotNull(menu.GetComponentInChildren<UserResourcesView>());
    }

    [Fact]
    public void AnEliteDungeonsInfoListsItsRulesInTheirOrderAndSaysWhereItUnlocks()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(4);
        Service.Get<SignalManager>().showDungeonInfoPopupSignal.Dispatch();
        DungeonInfoView info = Opened<DungeonInfoView>();
        made.Add(info.gameObject);
        Assert.True(info.widget_elite.gameObject.activeSelf);
        // Each rule line starts with "-" and the lines are joined by "\n": the team-size rule with
        // 2 comes first, then the stats rule with 1.5.
        string rules = "-" + string.Format(LocalizationText.ELITE_QUEST_TEAMSIZE_DESC, 2) + "\n-" + string.Format(LocalizationText.ELITE_QUEST_ENEMIESSTATS_DESC, 1.5);
        Assert.StartsWith(rules, info.lb_eliteInfo.text);
        // Scenario 4 is still locked, so the text must end with the unlock note naming the map of
        // scenario 1.
        Assert.False(Service.Get<WorldMapData>().IsScenarioUnlocked(4));
        Assert.EndsWith("\n" + string.Format(LocalizationText.ELITEMODE_UNLOCK_NOTE, Utils.GetMapName(1)), info.lb_eliteInfo.text);
    }
}
