/*
 * Plays one second-arena match end to end against the fake GameServer: arena popup, Fight, Start
 * on the formation, a scripted START reply, the battle, the END reply and the result screen, then
 * the Arena button back to the main scene. The fields capture the user's arena data, key count and
 * game mode when the test instance is built. Dispose leaves any running battle, restores those
 * values, clears the session id and hides the three arena-related popups. The request count is
 * taken before the flow, so only the requests this test causes are searched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Artemis;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.view;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityHost;
using Xunit;

// The second arena from its Fight to its result screen, and from there back to the arena.
[Collection("game")]
public class SecondArenaBattleTests : IDisposable
{
    readonly GameServer server;
    readonly UserData user = Service.Get<UserData>();
    readonly Assets.Scripts.net.model.userdata.UserSecondArenaData arena = Service.Get<UserData>().userSecondArenaData;
    readonly int keys = Service.Get<UserData>().GetSecondArenaKey();
    readonly GameMode mode = Service.Get<GameModeData>().CurrentMode;

    public SecondArenaBattleTests(GameFixture game)
    {
        server = game.server;
    }

    public void Dispose()
    {
        if (Service.Get<EntityWorld>() != null) Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
        user.userSecondArenaData = arena;
        // Adds the difference to restore the count: with 3 kept and 4 now, this adds -1.
        user.AddKeys(UserData.KeyCode.SecondArena, keys - user.GetSecondArenaKey());
        Service.Get<GameModeData>().CurrentMode = mode;
        Service.Get<GameStaticData>().sessionId = null;
        foreach (BasePopup popup in UnityEngine.Object.FindObjectsOfType<BasePopup>()) if (popup is SecondArenaPopup || popup is BattleMenuPopup || popup is ArenaFormationPopup) NGUITools.SetActive(popup.gameObject, false);
        EngineLoop.RunFrame();
    }

    /// <summary>
    /// Returns true only when a T exists and is active in the hierarchy, so a disabled popup counts
    /// as not shown.
    /// </summary>
    static bool Shown<T>() where T : Component
    {
        T view = UnityEngine.Object.FindObjectOfType<T>();
        return view != null && view.gameObject.activeInHierarchy;
    }

    [Fact]
    public void ABattleFoughtToItsEndReplyShowsItsResultWhoseArenaButtonReturnsToTheArena()
    {
        // A fresh arena with no battle logs in the current season, plus one added key for the
        // fight.
        user.userSecondArenaData = new Assets.Scripts.net.model.userdata.UserSecondArenaData { currentSeason = arena.currentSeason, battleLogs = new Assets.Scripts.net.model.userdata.BattleLog[0] };
        user.AddKeys(UserData.KeyCode.SecondArena, 1);
        int sent = server.Requests.Count;
        Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        UICamera.Click(UnityEngine.Object.FindObjectOfType<SecondArenaPopup>().btn_fight);
        EngineLoop.RunFrame();
        UICamera.Click(UnityEngine.Object.FindObjectOfType<ArenaFormationPopup>().btn_start);
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "START_SECOND_ARENA_BATTLE"), 10));
        // The attacking team of heroes 1 and 2 is set before the start reply is answered.
        Service.Get<MyArenaAttackTeamManager>().ChangeTeam(new List<HeroData> { new HeroData(1, 1, 0), new HeroData(2, 1, 0) }, new List<int> { 0, 1 }, new List<int> { 1, 2 }, 1, 0);
        SFSObject hero = new SFSObject();
        hero.PutInt("configId", 3);
        hero.PutInt("level", 1);
        SFSArray heroes = new SFSArray();
        heroes.AddSFSObject(hero);
        SFSObject opponent = new SFSObject();
        opponent.PutUtfString("id", "o3");
        opponent.PutUtfString("fullName", "Rival");
        opponent.PutInt("secondArenaPoint", 1100);
        opponent.PutSFSArray("heroes", heroes);
        SFSObject formation = new SFSObject();
        formation.PutInt("configId", 1);
        opponent.PutSFSObject("formation", formation);
        SFSObject start = new SFSObject();
        start.PutUtfString("sessionId", "s-77");
        start.PutInt("seed", 4);
        start.PutSFSObject("opponent", opponent);
        // The start reply carries a session id, a seed and an opponent with one hero of config 3
        // and formation 1.
        server.Respond("START_SECOND_ARENA_BATTLE", start);
        // The bound of 3000 covers the whole battle, which runs with no input until the client
        // sends END.
        Assert.True(Host.RunUntil(() => server.Requests.Skip(sent).Any(r => r.Command == "END_SECOND_ARENA_BATTLE"), 3000));
        GameServer.Request ended = server.Requests.Skip(sent).First(r => r.Command == "END_SECOND_ARENA_BATTLE");
        Assert.True(ended.Params.GetBool("win"));
        // Found before the END reply, including inactive objects, so it can be checked both when
        // it shows and after the scene change.
        PvpResultView result = MonoSingleton<HUDConfigInScene>.instance.InterfaceObj.GetComponentInChildren<PvpResultView>(true);
        SFSObject log = new SFSObject();
        log.PutBool("win", true);
        log.PutInt("attackerArenaPointAdjustment", 30);
        log.PutInt("attackerPostBattleArenaPoint", 1130);
        SFSObject end = new SFSObject();
        end.PutSFSObject("battleLog", log);
        end.PutInt("currentRank", 12);
        end.PutInt("currentArenaPoint", 1130);
        server.Respond("END_SECOND_ARENA_BATTLE", end);
        Assert.True(Host.RunUntil(() => result.gameObject.activeInHierarchy, 10));
        // 1130 comes from the END reply's post-battle arena point.
        Assert.StartsWith("1130", result.arenaPointLabel.text);
        UICamera.Click(result.arenaBtn.gameObject);
        Assert.True(Host.RunUntil(() => Application.loadedLevelName == "Main" && Shown<BattleMenuPopup>() && Shown<SecondArenaPopup>(), 300));
        // == null uses Unity's overloaded equality, which is true for a destroyed object, so this
        // checks that the return to the main scene destroyed the result view.
        Assert.True(result == null);
        Assert.Null(MonoSingleton<HUDConfigInScene>.instance);
    }
}
