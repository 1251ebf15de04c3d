using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X;
using Sfs2X.Entities.Data;
using UnityEngine;
using Xunit;

// Getting into a scenario battle: the dungeon's data loaded, then the server's go-ahead.
[Collection("game")]
public class ScenarioBattleTests : IDisposable
{
    readonly GameServer server;
    readonly DungeonData dungeon = Service.Get<DungeonData>();
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    readonly DungeonInfo wasDungeon;
    readonly SceneInfo[] wasScenes;
    readonly DungeonTeamTelvoDexager wasTeam;

    public ScenarioBattleTests(GameFixture game)
    {
        server = game.server;
        wasDungeon = dungeon.CurrentDungeon;
        wasScenes = dungeon.scenes;
        wasTeam = statics.dungeonTeamTelvoDexager;
    }

    public void Dispose()
    {
        dungeon.CurrentDungeon = wasDungeon;
        dungeon.scenes = wasScenes;
        dungeon.CurrentScenes = -1;
        statics.dungeonTeamTelvoDexager = wasTeam;
        statics.battleID = null;
    }

    [Fact]
    public void LoadingADungeonTakesItsConfigScenesAndACopyOfTheTeamWithoutAMate()
    {
        Service.Get<SwitchMateTelvoDexager>().SetCurrentSelectMate("m1");
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(102);
        Assert.Equal(102, dungeon.CurrentDungeon.id);
        Assert.Equal(dungeon.CurrentDungeon.maxScene, dungeon.scenes.Length);
        Assert.Equal(-1, dungeon.CurrentScenes);
        Assert.NotSame(Service.Get<DungeonTeamTelvoDexager>(), statics.dungeonTeamTelvoDexager);
        Assert.Equal(Service.Get<DungeonTeamTelvoDexager>().GetListMemberData().Count, statics.dungeonTeamTelvoDexager.GetListMemberData().Count);
        Assert.Equal("NOT_USE_MATE", Service.Get<SwitchMateTelvoDexager>().GetCurrentSelectMate());
    }

    [Fact]
    public void TheServersGoAheadSeedsTheBattleTakesTheKeysAndOpensTheArena()
    {
        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(101);
        dungeon.reviveTimes = 2;
        UserData user = Service.Get<UserData>();
        HotTimeManager hot = Service.Get<HotTimeManager>();
        bool wasDouble = hot.IsDoubleResources;
        int keys = user.dungeonKeys;
        string node = null;
        Action<string> onNode = n => node = n;
        Service.Get<SignalManager>().goToNodeSignal.AddListener(onNode);
        SFSObject reply = new SFSObject();
        reply.PutUtfString("battleId", "b9");
        reply.PutInt("seed", 7);
        reply.PutUtfString("buffGoldEventTimeLeft", "30");
        reply.PutSFSArray("scenarioMysticChestRewards", new SFSArray());
        try
        {
            server.Respond("SCENARIO_START_BATTLE", reply);
            EngineLoop.RunFrame();
            Assert.Equal("BattleArena", node);
            Assert.Equal("b9", statics.battleID);
            Assert.Equal(0, dungeon.reviveTimes);
            Assert.Equal(keys - 6, user.dungeonKeys);
            Assert.True(hot.IsDoubleResources);
            Assert.False(statics.isChallengeFailed);
        }
        finally
        {
            Service.Get<SignalManager>().goToNodeSignal.RemoveListener(onNode);
            user.AddKeys(UserData.KeyCode.Dungeon, 6);
            hot.IsDoubleResources = wasDouble;
            hot.SetEndTimeInSecond(0);
            statics.isInLoadingScene = false;
            foreach (rot.main.view.LoadingScreenView screen in GameObject.FindObjectsOfType<rot.main.view.LoadingScreenView>()) GameObject.Destroy(screen.gameObject);
        }
    }
}
