/*
 * Each test drives the game through a signal or a UI click, catches the request it produced with
 * Sent, then feeds a reply through Send and reads the changed data. Sent and Send share the
 * fixture's GameServer and its growing Requests list. Most tests change shared services such as
 * the hero collection, teams, user data or the static data. They put the old values back before
 * their asserts, so a failing assert still leaves the shared state restored for later tests in the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.main.lockFunction;
using rot.main.parameter;
using rot.main.signals;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.net.model.send;
using rot.telvoDexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Team, equipment, lock, mine and arena rounds: the request a job sends, and what the server
// stand-in's reply (or failed status) changes.
[Collection("game")]
public class TeamEquipmentArenaReplyTests
{
    readonly GameServer server;
    readonly UserCollectData collect = Service.Get<UserCollectData>();
    /// <summary>
    /// Parsed from the first key of the shared hero dictionary, so the collection needs at least
    /// one hero. Keys are strings, and First throws on an empty key set.
    /// </summary>
    readonly int heroId = int.Parse(Service.Get<UserCollectData>().hero.Keys.First());

    public TeamEquipmentArenaReplyTests(GameFixture game)
    {
        server = game.server;
    }

    static T Signal<T>()
    {
        return GuildAccountRequestTests.Signal<T>();
    }

    /// <summary>
    /// Three frames give the reply's handling time to finish before the caller reads any state.
    /// </summary>
    void Send(string cmd, ISFSObject data)
    {
        server.Respond(cmd, data);
        for (int i = 0; i < 3; i++) EngineLoop.RunFrame();
    }

    /// <summary>
    /// The count taken first limits the search to requests that act produced. The frame after act
    /// catches a request that is sent on the next update. Last with a predicate returns the newest
    /// matching request and throws when act sent none, which fails the test.
    /// </summary>
    GameServer.Request Sent(string cmd, Action act)
    {
        int before = server.Requests.Count;
        act();
        EngineLoop.RunFrame();
        return server.Requests.Skip(before).Last(r => r.Command == cmd);
    }

    [Fact]
    public void AFormationChangeTheServerTookIsAppliedToTheTeamAndReported()
    {
        TeamData team = Service.Get<UserTeam>().GetTeamData(Purpose.SCENARIO_1);
        int kept = team.formationID;
        int reported = 0;
        Action onSuccess = () => reported++;
        Signal<OnChangeTeamFormationIdSuccess>().AddListener(onSuccess);
        GameServer.Request request = Sent("UPDATE_FORMATION", () => Signal<SendChangeTeamFormationIDSignal>().Dispatch(new SendChangeFormation(kept + 1, Purpose.SCENARIO_1)));
        // Read before the reply: the team must still hold the old id, which shows that the change
        // waits for the server.
        int beforeReply = team.formationID;
        // An empty object is enough of a reply for the new formation id to be applied.
        Send("UPDATE_FORMATION", new SFSObject());
        int after = team.formationID;
        Signal<OnChangeTeamFormationIdSuccess>().RemoveListener(onSuccess);
        team.formationID = kept;
        Assert.Equal(kept + 1, request.Params.GetInt("formationId"));
        Assert.Equal(kept, beforeReply);
        Assert.Equal(kept + 1, after);
        Assert.Equal(1, reported);
    }

    [Fact]
    public void AHeroTheServerAddedIsInTheTeamSlot()
    {
        HeroCollectData hero = collect.AddNewHero(new HeroData(2, 1));
        // Position 3 of SCENARIO_1 is what the assert expects GetSlotInTeam to report after the
        // reply.
        SendHeroAddObject add = new SendHeroAddObject { collectedHeroId = hero.collectID, positionToAdd = 3, teamToAdd = Purpose.SCENARIO_1 };
        GameServer.Request request = Sent("HERO_ADD", () => Signal<SendHeroAddSignal>().Dispatch(add));
        // Echoes the request's own parameters back as the reply, so the reply names the same hero,
        // position and team.
        Send("HERO_ADD", request.Params);
        int slot = Service.Get<UserTeam>().GetSlotInTeam(Purpose.SCENARIO_1, hero.collectID);
        // Removes the new hero from every team and then from the collection, so the shared data is
        // restored before the assert.
        Service.Get<UserTeam>().DissmissAll(hero.collectID);
        collect.hero.Remove(hero.collectID.ToString());
        Assert.Equal(3, slot);
    }

    [Fact]
    public void AnUnequipTheServerTookEmptiesTheSlotAndFreesTheItem()
    {
        EquipmentCollectData sword = collect.AddNewEquipment(1);
        // Keeps whatever slot 0 held, so it can be written back after the unequip.
        int kept = collect.GetHeroCollectData(heroId).equipmentIDs[0];
        collect.SetHeroEquipment(heroId, sword.collectID, 0);
        GameServer.Request request = Sent("HERO_UNEQUIP_ITEM", () => Service.Get<SignalManager>().sendHeroUnequipItemRequestSignal.Dispatch(new SendHeroUnequipItem(heroId, (EquipmentSlot)0)));
        Send("HERO_UNEQUIP_ITEM", request.Params);
        collect.equipment.Remove(sword.collectID.ToString());
        // Read after the sword has left the collection. The slot must be 0 (empty) and the sword
        // must report -1 as its current hero.
        int slot = collect.GetHeroCollectData(heroId).equipmentIDs[0];
        collect.GetHeroCollectData(heroId).equipmentIDs[0] = kept;
        Assert.Equal(0, slot);
        Assert.Equal(-1, sword.GetCurrentHeroUse());
    }

    [Fact]
    public void AnEquipTheServerTookMovesTheItemToTheTargetAndFreesWhatTheSlotHeld()
    {
        EquipmentTelvoDexager equipment = Service.Get<EquipmentTelvoDexager>();
        HeroCollectData other = collect.AddNewHero(new HeroData(2, 1));
        EquipmentCollectData worn = collect.AddNewEquipment(1), moved = collect.AddNewEquipment(1);
        collect.SetHeroEquipment(heroId, worn.collectID, 0);
        collect.SetHeroEquipment(other.collectID, moved.collectID, 0);
        // The selector's target and the slot's content are kept here and restored before the
        // asserts.
        int keptTarget = equipment.GetTargetHero(), keptSlot = collect.GetHeroCollectData(heroId).equipmentIDs[0];
        equipment.SetTargetHero(heroId);
        // The test reads equipmentIDs[0] as the PRIMARY_WEAPON slot, and the selection names
        // `moved`, which the other hero is currently wearing.
        equipment.SetEquipmentSelectData(new EquipmentSelectData(EquipmentSlot.PRIMARY_WEAPON, moved.collectID, true));
        GameServer.Request request = Sent("HERO_EQUIP_ITEM", () => Service.Get<SignalManager>().sendEquipEquipmentSignal.Dispatch());
        Send("HERO_EQUIP_ITEM", request.Params);
        // Expected results: the target's slot holds `moved`, the other hero's slot drops to 0,
        // `moved` is used by heroId, and the displaced `worn` reports -1.
        int[] slots = { collect.GetHeroCollectData(heroId).equipmentIDs[0], other.equipmentIDs[0] };
        int[] users = { moved.GetCurrentHeroUse(), worn.GetCurrentHeroUse() };
        collect.GetHeroCollectData(heroId).equipmentIDs[0] = keptSlot;
        equipment.SetTargetHero(keptTarget);
        collect.hero.Remove(other.collectID.ToString());
        collect.equipment.Remove(worn.collectID.ToString());
        collect.equipment.Remove(moved.collectID.ToString());
        Assert.Equal(new[] { moved.collectID, 0 }, slots);
        Assert.Equal(new[] { heroId, -1 }, users);
    }

    [Fact]
    public void ALockClickSendsTheLockAndItsReplyMarksTheHeroAndTurnsTheButton()
    {
        HeroCollectData hero = collect.GetHeroCollectData(heroId);
        // Starts unlocked, so the unlock button is the one shown and clicking it sends LOCK_HERO.
        hero.locked = false;
        ButtonLockHeroesView view = HeroLockButtonTests.Button();
        view.Init(heroId);
        GameServer.Request request = Sent("LOCK_HERO", () => UICamera.Click(view.btn_unLock));
        Send("LOCK_HERO", request.Params);
        // Captured before the unlock round trip, which returns the hero to unlocked; the assert at
        // the end checks that state.
        bool locked = hero.locked, lockedShown = view.btn_locked.activeSelf;
        GameServer.Request unlock = Sent("UNLOCK_HERO", () => UICamera.Click(view.btn_locked));
        Send("UNLOCK_HERO", unlock.Params);
        UnityEngine.Object.Destroy(view.gameObject);
        // Unity defers Destroy to the end of the frame, so one frame runs before the test ends.
        EngineLoop.RunFrame();
        Assert.Equal(heroId, request.Params.GetInt("heroCollectId"));
        Assert.True(locked);
        Assert.True(lockedShown);
        Assert.False(hero.locked);
    }

    [Fact]
    public void FightOnAFirstArenaOpponentsFormationStartsTheBattleAgainstIt()
    {
        GameObject row = new GameObject("ArenaOpponent");
        // Kept inactive while the fields are wired. Unity runs the component's Awake and OnEnable
        // only when the object is activated below, and by then every field is set.
        row.SetActive(false);
        row.transform.parent = GameObject.Find("MainBoostrap").transform;
        rot.main.view.ArenaOpponentView view = row.AddComponent<rot.main.view.ArenaOpponentView>();
        view.btn_fight = new GameObject("btn_fight");
        view.btn_fight.transform.parent = row.transform;
        view.avatar = new GameObject("avatar").AddComponent<UITexture>();
        view.lb_name = row.AddComponent<UILabel>();
        view.lb_rank = new GameObject("rank").AddComponent<UILabel>();
        view.lb_power = new GameObject("power").AddComponent<UILabel>();
        row.SetActive(true);
        EngineLoop.RunFrame();
        // The opponent id "o8" is the value the start request must carry back.
        view.Show(new ArenaOpponentData("o8", "Foe", null, 3, 9, null, null));
        UICamera.Click(view.btn_fight);
        ArenaFormationPopup popup = UnityEngine.Object.FindObjectOfType<ArenaFormationPopup>();
        // The fight click opens the formation popup, and its start button sends PVP_START_BATTLE.
        GameServer.Request request = Sent("PVP_START_BATTLE", () => UICamera.Click(popup.btn_start));
        popup.Hide();
        UnityEngine.Object.Destroy(row);
        EngineLoop.RunFrame();
        Assert.Equal("o8", request.Params.GetUtfString("opponentId"));
    }

    [Fact]
    public void AFinishedFirstArenaBattleSendsItsEndByBattleId()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        GameModeData mode = Service.Get<GameModeData>();
        rot.main.systems.NormalSceneRuleSystem keptRules = mode.RuleSystem;
        // A world is registered only when none exists, and it is unset afterwards only in that
        // case, so an existing world is left in place.
        bool added = Service.Get<Artemis.EntityWorld>() == null;
        if (added) Service.Set(new Artemis.EntityWorld(false, true, false));
        mode.RuleSystem = new rot.main.systems.NormalSceneRuleSystem(true);
        // With no session id and a battle id of "b7", the end request must carry "b7" as battleId
        // together with the dispatched true as result.
        statics.sessionId = null;
        statics.battleID = "b7";
        GameServer.Request end = Sent("PVP_END_BATTLE", () => Signal<FinishPvpBattleSignal>().Dispatch(true));
        statics.battleID = null;
        mode.RuleSystem = keptRules;
        if (added) Service.Unset<Artemis.EntityWorld>();
        Assert.Equal("b7", end.Params.GetUtfString("battleId"));
        Assert.True(end.Params.GetBool("result"));
    }

    [Fact]
    public void ASecondArenaBattleKeepsItsSessionFromTheStartAndTheEndReplyGoesToTheResult()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        UserData user = Service.Get<UserData>();
        GameMode keptMode = Service.Get<GameModeData>().CurrentMode;
        Assets.Scripts.net.model.userdata.UserSecondArenaData kept = user.userSecondArenaData;
        // An empty log array means the log read after the end reply can only be the one that reply
        // added.
        user.userSecondArenaData = new Assets.Scripts.net.model.userdata.UserSecondArenaData { battleLogs = new Assets.Scripts.net.model.userdata.BattleLog[0] };
        // Adds a key so one is available to spend. The expected count after the start is the value
        // read next, minus one.
        user.AddKeys(UserData.KeyCode.SecondArena, 1);
        int keys = user.GetSecondArenaKey();
        StartPvPParameter started = null;
        Action<StartPvPParameter> onStart = p => started = p;
        Service.Get<SignalManager>().startPvpRequestCallback.AddListener(onStart);
        SFSObject opponent = new SFSObject();
        opponent.PutUtfString("id", "o3");
        opponent.PutUtfString("fullName", "Rival");
        opponent.PutInt("secondArenaPoint", 1100);
        SFSObject start = new SFSObject();
        start.PutUtfString("sessionId", "s-9");
        start.PutInt("seed", 4);
        start.PutSFSObject("opponent", opponent);
        // The start reply is pushed without a prior request. It must set the session id, spend one
        // key, dispatch the start parameter with the opponent's name, and cache the opponent's
        // 1100 points.
        Send("START_SECOND_ARENA_BATTLE", start);
        Service.Get<SignalManager>().startPvpRequestCallback.RemoveListener(onStart);
        string session = statics.sessionId;
        int keysLeft = user.GetSecondArenaKey();
        rot.net.model.receive.RecSecondArenaEnd result = null;
        Action<rot.net.model.receive.RecSecondArenaEnd> onResult = r => result = r;
        Signal<SetupSecondArenaResultSignal>().AddListener(onResult);
        SFSObject log = new SFSObject();
        log.PutBool("win", true);
        log.PutUtfString("defenderDisplayName", "Rival");
        SFSObject end = new SFSObject();
        end.PutSFSObject("battleLog", log);
        end.PutInt("currentRank", 12);
        end.PutInt("currentArenaPoint", 1130);
        // The end reply must reach the result signal with 1130 points, set the rank to 12, store
        // the log, and clear the session id that the start set.
        Send("END_SECOND_ARENA_BATTLE", end);
        Signal<SetupSecondArenaResultSignal>().RemoveListener(onResult);
        int rank = user.userSecondArenaData.leaderBoardRank.rank;
        string logged = user.userSecondArenaData.battleLogs[0].defenderDisplayName;
        user.userSecondArenaData = kept;
        Service.Get<GameModeData>().CurrentMode = keptMode;
        Assert.Equal("s-9", session);
        Assert.Equal(keys - 1, keysLeft);
        Assert.Equal("Rival", started.enemyTeamTelvoDexager.name);
        Assert.Equal(1100, Service.Get<ArenaCacheData>().GetSecondArenaOpponentData().secondArenaPoint);
        Assert.Equal(1130, result.currentArenaPoint);
        Assert.Equal(12, rank);
        Assert.Equal("Rival", logged);
        Assert.Null(statics.sessionId);
    }

    [Fact]
    public void CombinedHeroesLeaveTheCollectionAndTheNewOneJoinsItWithItsResult()
    {
        HeroCollectData a = collect.AddNewHero(new HeroData(2, 1)), b = collect.AddNewHero(new HeroData(2, 1));
        HeroCombineResultParameter shown = null;
        Action<HeroCombineResultParameter> onResult = p => shown = p;
        Service.Get<SignalManager>().showHeroCombineResultPopupSignal.AddListener(onResult);
        SFSObject hero = new SFSObject();
        hero.PutInt("collectId", 9901);
        hero.PutInt("configId", 3);
        SFSObject reply = new SFSObject();
        // Both new heroes are listed as consumed, and hero 9901 with config 3 is the product.
        reply.PutIntArray("collectedHeroIds", new[] { a.collectID, b.collectID });
        reply.PutSFSObject("hero", hero);
        Send("HERO_COMBINE", reply);
        Service.Get<SignalManager>().showHeroCombineResultPopupSignal.RemoveListener(onResult);
        // Read before removal so that the collection is cleaned up ahead of the asserts.
        HeroCollectData made = collect.GetHeroCollectData(9901);
        collect.hero.Remove("9901");
        Assert.Null(collect.GetHeroCollectData(a.collectID));
        Assert.Null(collect.GetHeroCollectData(b.collectID));
        Assert.Equal(3, made.ID);
        Assert.Equal(3, shown.heroConfigId);
    }

    [Fact]
    public void AClaimedDevilHeroJoinsTheCollectionForOneOfEachOfItsTowersPieces()
    {
        // Shard 901 has two pieces and 902 has one, so taking one of each leaves {1, 0}, that is 2
        // - 1 and 1 - 1.
        collect.AddShard(901, false);
        collect.AddShard(901, false);
        collect.AddShard(902, false);
        GameServer.Request request = Sent("TOWER_ACQUIRE_HERO", () => Service.Get<SignalManager>().sendDevilAcquiredRequest.Dispatch(9));
        SFSObject hero = new SFSObject();
        hero.PutInt("collectId", 9902);
        hero.PutInt("configId", 3);
        SFSObject reply = new SFSObject();
        // Echoes the tower id from the request, so the reply refers to the tower that was asked
        // for, tower 9.
        reply.PutInt("towerId", request.Params.GetInt("towerId"));
        reply.PutSFSObject("hero", hero);
        Send("TOWER_ACQUIRE_HERO", reply);
        int[] left = { collect.shard["901"].quantities, collect.shard["902"].quantities };
        HeroCollectData made = collect.GetHeroCollectData(9902);
        collect.hero.Remove("9902");
        collect.shard.Remove("901");
        collect.shard.Remove("902");
        Assert.Equal(new[] { 1, 0 }, left);
        Assert.Equal(3, made.ID);
    }

    [Fact]
    public void TheLastMineRecordReplyOpensTheResult()
    {
        UserData user = Service.Get<UserData>();
        rot.net.MiningData kept = user.miningData;
        // Two records are read in one call, and the test sends one reply per record.
        rot.net.MineDefenseRecord a = new rot.net.MineDefenseRecord { id = 21 }, b = new rot.net.MineDefenseRecord { id = 22 };
        user.miningData = new rot.net.MiningData { defenseRecords = new[] { a, b } };
        int shown = -1;
        Action<int, EventDelegate> onShow = (bonus, ok) => shown = bonus;
        Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.AddListener(onShow);
        Service.Get<MiningReadDefenseRecordManager>().SendReadRecord(new List<rot.net.MineDefenseRecord> { a, b });
        SFSObject reply = new SFSObject();
        reply.PutInt("receivedKeyCount", 2);
        reply.PutInt("currentKeyCount", 9);
        Send("MINING_READ_DEFENSE_RECORD", reply);
        // Still -1 after the first reply: the result popup must not open until the last record's
        // reply arrives.
        int afterOne = shown;
        Send("MINING_READ_DEFENSE_RECORD", reply);
        Service.Get<SignalManager>().showReadOmRecordResultPopupSignal.RemoveListener(onShow);
        user.miningData = kept;
        Assert.Equal(-1, afterOne);
        // The expected bonus is the per-record constant times 2.
        Assert.Equal(2 * Service.Get<ConfigManager>().GetConstantConfig().offlineModeKeyBonusForReadingDefenseLog, shown);
    }

    [Fact]
    public void SoldEquipmentLeavesTheInventoryAndTheGoldIsTheServersTotal()
    {
        EquipmentCollectData item = collect.AddNewEquipment(1);
        GameServer.Request request = Sent("EQUIPMENT_SELL", () => Signal<SendEquipmentSellSignal>().Dispatch(new[] { item.collectID }));
        int gold = Service.Get<UserData>().gold;
        SFSObject reply = new SFSObject();
        // Echoes the sold ids back, and the reply's gold is the old total plus 40, which must
        // replace the local gold rather than be added to it.
        reply.PutIntArray("collectedEquipmentIds", request.Params.GetIntArray("collectedEquipmentIds"));
        reply.PutLong("currentGold", gold + 40);
        Send("EQUIPMENT_SELL", reply);
        int after = Service.Get<UserData>().gold;
        // Syncs gold back to the total read before the sale, so later tests see the old value.
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, gold, Reasons.SELL_EQUIPMENT, 0f));
        Assert.Null(collect.GetEquipmentCollectData(item.collectID));
        Assert.Equal(gold + 40, after);
    }

    [Fact]
    public void SoldHeroesLeaveTheirTeamsAndTheCollectionTheGoldIsTheServersAndARefusalIsShown()
    {
        int[] ids = { 9701, 9702 };
        // Both heroes are written straight into the collection, and 9702 is put into slot 1 of
        // SCENARIO_2 so that the sale must also clear that slot.
        foreach (int id in ids) collect.hero[id.ToString()] = new HeroCollectData { collectID = id, ID = 1 };
        TeamData team = Service.Get<UserTeam>().GetTeamData(Purpose.SCENARIO_2);
        int kept = team.heroes[1];
        team.heroes[1] = 9702;
        MultiSellData sale = Service.Get<MultiSellData>();
        sale.NewSellList(CollectType.HERO);
        sale.sellList.AddRange(ids);
        Service.Get<SignalManager>().showMultiSellConfirmPopupSignal.Dispatch();
        // The confirm button of the popup opened above sends HERO_SELL with the ids from the sell
        // list.
        GameServer.Request request = Sent("HERO_SELL", () => UICamera.Click(UnityEngine.Object.FindObjectOfType<MultiSellConfirmPopup>().btn_confirm));
        int gold = Service.Get<UserData>().gold;
        SFSObject reply = new SFSObject();
        reply.PutIntArray("collectedHeroIds", request.Params.GetIntArray("collectedHeroIds"));
        reply.PutLong("currentGold", gold + 70);
        Send("HERO_SELL", reply);
        // A sold hero's team slot is expected to read -1 afterwards.
        int after = Service.Get<UserData>().gold, slot = team.heroes[1];
        team.heroes[1] = kept;
        Service.Get<SignalManager>().userSyncGoldSignal.Dispatch(new UserSyncGoldParameter(0, gold, Reasons.SELL_HERO, 0f));
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        // A status notice for HERO_SELL with LOCKED_HERO must produce exactly one error popup,
        // whose content is the localized text keyed by the status code's name.
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "HERO_SELL");
        status.PutInt("statusCode", (int)StatusCode.LOCKED_HERO);
        Send("NOTIFY_API_STATUS", status);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Assert.Equal(ids, request.Params.GetIntArray("collectedHeroIds"));
        Assert.Null(collect.GetHeroCollectData(9701));
        Assert.Null(collect.GetHeroCollectData(9702));
        Assert.Equal(-1, slot);
        Assert.Equal(gold + 70, after);
        Assert.Equal(0, sale.SellListCount());
        Assert.Equal(Localization.Get("LOCKED_HERO"), Assert.Single(popups).content);
    }

    [Fact]
    public void MultiSellStartsOverTheShownInventory()
    {
        // The inventory popup must be open, with a frame run, before multi-sell starts over it.
        Service.Get<SignalManager>().showHeroAndItemPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        Service.Get<SignalManager>().startMultiSellSignal.Dispatch(CollectType.EQUIPMENT);
        EngineLoop.RunFrame();
        SellItemMaskPopup mask = UnityEngine.Object.FindObjectOfType<SellItemMaskPopup>();
        bool shown = mask.gameObject.activeInHierarchy;
        // Cancelled and hidden before the asserts, so the popups do not stay open for later tests.
        Service.Get<SignalManager>().cancelMultiSellSignal.Dispatch();
        Signal<HideHeroAndItemPopupSignal>().Dispatch();
        Assert.True(shown);
        Assert.Equal(CollectType.EQUIPMENT, Service.Get<MultiSellData>().collectType);
    }

    [Fact]
    public void TheHelperMatesTheServerListsAreKeptAndAnnounced()
    {
        int told = 0;
        Action onUpdate = () => told++;
        Signal<OnUpdateSwitchMateSignal>().AddListener(onUpdate);
        Sent("SWITCH_MATES", () => Service.Get<SignalManager>().sendGetSwitchMatesSignal.Dispatch());
        SFSObject mate = new SFSObject();
        mate.PutUtfString("mateId", "f1");
        mate.PutInt("configHeroId", 2);
        mate.PutInt("heroLevel", 7);
        SFSArray mates = new SFSArray();
        mates.AddSFSObject(mate);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("mates", mates);
        Send("SWITCH_MATES", reply);
        Signal<OnUpdateSwitchMateSignal>().RemoveListener(onUpdate);
        // Exactly one mate must be held after the reply, and the list is cleared right after so
        // later tests start from empty.
        SwitchMate only = Assert.Single(Service.Get<SwitchMateTelvoDexager>().mates);
        Service.Get<SwitchMateTelvoDexager>().mates.Clear();
        Assert.Equal("f1", only.mateId);
        Assert.Equal(7, only.heroLevel);
        Assert.Equal(1, told);
    }

    [Fact]
    public void ARemovedGemLeavesItsSocketAndThePopupIsTold()
    {
        EquipmentCollectData sword = collect.AddNewEquipment(1);
        GemCollectData gem = new GemCollectData { collectID = 9900, ID = 1 };
        collect.socketGem[gem.collectID.ToString()] = gem;
        // Socket 0 of the sword holds the gem, and the gem is marked as used by the sword, so both
        // sides of the link are set before the removal.
        sword.sockets = new[] { gem.collectID };
        gem.SetEquipmentUse(sword.collectID, false);
        int told = 0;
        Action onRemoved = () => told++;
        Signal<OnRemoveSocketGemSuccessSignal>().AddListener(onRemoved);
        GameServer.Request request = Sent("REMOVE_SOCKET_GEM_FROM_EQUIPMENT", () => Signal<SendRemoveSocketGemFromEquipmentSignal>().Dispatch(new SendRemoveSocketGemFromEquipment(sword.collectID, 0)));
        Send("REMOVE_SOCKET_GEM_FROM_EQUIPMENT", request.Params);
        Signal<OnRemoveSocketGemSuccessSignal>().RemoveListener(onRemoved);
        collect.socketGem.Remove(gem.collectID.ToString());
        collect.equipment.Remove(sword.collectID.ToString());
        // After the reply, socket 0 must be 0 and the gem must report -1, meaning it is no longer
        // in use.
        Assert.Equal(0, sword.sockets[0]);
        Assert.Equal(-1, gem.GetEquipmentUsed());
        Assert.Equal(1, told);
    }

    [Fact]
    public void TheSecondArenaLeaderboardFillsTheGlobalListAndTheFriendsFromTheirRanks()
    {
        SFSObject row = new SFSObject();
        row.PutUtfString("userId", "u5");
        row.PutUtfString("displayName", "Top");
        row.PutInt("rank", 1);
        row.PutInt("arenaPoint", 1500);
        SFSArray rows = new SFSArray();
        rows.AddSFSObject(row);
        SFSObject reply = new SFSObject();
        reply.PutSFSArray("leaderBoard", rows);
        // Sent without a request, so the test checks only the handling of the reply.
        Send("CHECK_OUT_SECOND_ARENA_LEADER_BOARD", reply);
        ArenaCacheData cache = Service.Get<ArenaCacheData>();
        CurrentLeaderBoardUserData top = (CurrentLeaderBoardUserData)Assert.Single(cache.GetCurrentLeaderBoardGlobal());
        Assert.Equal("Top", top.displayName);
        Assert.Equal(1500, top.arenaPoint);
        // The friend board is built from the friends that FriendTelvoDexager lists for the arena,
        // so the two counts must match.
        Assert.Equal(Service.Get<FriendTelvoDexager>().GetListFriendInArena().Count, cache.GetCurrentLeaderBoardFriend().Count);
    }

    [Fact]
    public void TheDefenceTeamManagerHoldsTheDefenceTeamAfterTheTeamsAreBuilt()
    {
        UserTeam teams = Service.Get<UserTeam>();
        // Slot 0 of the defence team gets the hero before InitTeamData rebuilds the team managers.
        teams.AddHeroToTeam(Purpose.ARENA_DEFENSE, 0, heroId);
        Signal<InitTeamDataSignal>().Dispatch();
        List<HeroData> members = Service.Get<MyArenaDefenseTeamManager>().GetListMemberData();
        teams.DismissHeroInTeam(Purpose.ARENA_DEFENSE, heroId);
        // The single member's heroID must equal the collection entry's ID, which is the config id.
        Assert.Equal(collect.GetHeroCollectData(heroId).ID, Assert.Single(members).heroID);
    }

    [Fact]
    public void TheSecondArenaRewardInfoOpensWithTheTablesRows()
    {
        GameObject go = new GameObject("rewards");
        // SimpleWrapContent is already on the object before the view is added and shown.
        go.AddComponent<SimpleWrapContent>();
        rot.main.view.SecondArenaRewardInfoInitialView view = go.AddComponent<rot.main.view.SecondArenaRewardInfoInitialView>();
        view.Show(SecondArenaRewardType.INITIAL);
        bool shown = go.activeSelf;
        UnityEngine.Object.Destroy(go);
        EngineLoop.RunFrame();
        Assert.True(shown);
        // The reward config reached through ConfigManager must be the same instance as the one
        // registered as a service.
        Assert.Same(Service.Get<ConfigManager>().GetSecondArenaConfig(), Service.Get<rot.config.SecondArenaConfig>());
    }

    [Fact]
    public void ARefusedTeamEditShowsTheTextOfItsStatusCode()
    {
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        SFSObject status = new SFSObject();
        status.PutUtfString("cmd", "HERO_ADD");
        // Status code SAME_HERO_ID_EXISTED_IN_TEAM for HERO_ADD must produce one popup with the
        // localized text of that code's name.
        status.PutInt("statusCode", (int)StatusCode.SAME_HERO_ID_EXISTED_IN_TEAM);
        Send("NOTIFY_API_STATUS", status);
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        Assert.Equal(Localization.Get("SAME_HERO_ID_EXISTED_IN_TEAM"), Assert.Single(popups).content);
    }
}
