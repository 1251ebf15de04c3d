/*
 * Sets up a scenario battle from the server's start reply. It seeds the shared random generator,
 * selects the team and stores it in GameStaticData, sets the gold-event timer, loads the mystic
 * chests, and deducts the entry keys locally. It then either opens the battle arena or, when
 * auto-clear is on, reports a win after a delay.
 */
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.hopscotchX;
using rot.main.signals;
using rot.net;
using rot.net.analytics;
using rot.net.model;
using rot.utils;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnScenarioBattleStartCommand : ExtensionResponseBaseCommand
{

    [Inject]
    public SendScenarioReviveSignal sendScenarioReviveSignal { get; set; }

    [Inject]
    public SendScenarioBattleEndSignal sendScenarioBattleEndSignal { get; set; }

    public override void Execute()
    {
        RecUserScenarioStartBattle rec = packageProcessing.processReceivedPackage<RecUserScenarioStartBattle>(param);


        GameLog.Log("scenario battle start",rec);


        // Battle randomness is seeded from the server's seed, so the same seed yields the same
        // random sequence.
        Tools.Random = new NFRandom(rec.seed);

        DungeonTeamTelvoDexager dungeonTeamTelvoDexager = Service.Get<DungeonTeamTelvoDexager>();
        var teamData = new List<HeroData>();
        var dungeonData = Service.Get<DungeonData>();
        dungeonData.reviveTimes = 0;
        // The time left arrives as text and is parsed with int.Parse, which throws on non-numeric
        // input before any state below is changed.
        var buffEventTimeLeft = int.Parse(rec.buffGoldEventTimeLeft);

        SendTrackKing();

        // By default the team limit is the full member count. An elite dungeon whose config has a
        // TEAM_SIZE quest replaces it with that quest's value.
        var teamLimit = dungeonTeamTelvoDexager.GetListMemberData().Count;

        if (dungeonData.CurrentDungeon.mode == DungeonMode.ELITE)
        {
            var dungeonInfo = dungeonData.CurrentDungeon;

            var eliteInfo = Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(dungeonInfo.eliteModeID);
            if (eliteInfo.ContainsQuestKey(EliteModeQuestKey.TEAM_SIZE))
            {
                teamLimit = (int)eliteInfo.GetQuestInfo(EliteModeQuestKey.TEAM_SIZE).value;
            }
        }

        // The limit applies only when three or more members are set; a smaller team is taken
        // whole. A limit larger than the member count is capped at the member count.
        var max = dungeonTeamTelvoDexager.GetListMemberData().Count >= 3 ? Math.Min(teamLimit, dungeonTeamTelvoDexager.GetListMemberData().Count) : dungeonTeamTelvoDexager.GetListMemberData().Count;
        for (var i = 0; i < max; i++)
            teamData.Add(dungeonTeamTelvoDexager.GetMemberData(i));

        var keyRequired = Service.Get<ConfigManager>().GetConstantConfig().dungeonKeyRequired;
        // The selected members are copied into a new team manager, which GameStaticData keeps for
        // this battle.
        var manager = new DungeonTeamTelvoDexager(false);
        manager.ChangeTeam(teamData);

        Service.Get<GameStaticData>().isChallengeFailed = false;
        Service.Get<GameStaticData>().dungeonTeamTelvoDexager = manager;
        Service.Get<GameStaticData>().battleID = rec.battleId;
        // Double resources is on only while the time left is positive, so 0 or less turns it off.
        Service.Get<HotTimeManager>().IsDoubleResources = buffEventTimeLeft > 0;
        Service.Get<HotTimeManager>().SetEndTimeInSecond(buffEventTimeLeft);
        Service.Get<MysticChestTelvoDexager>().SetChests(rec.scenarioMysticChestRewards);
        Service.Get<HopscotchXTelvoDexager>().AddScenarioKeyConsumed(keyRequired);
        // Keys are subtracted locally by passing the negated requirement.
        Service.Get<UserData>().AddKeys(UserData.KeyCode.Dungeon, -keyRequired);


        if (IsCheat())
        {
            // With auto-clear on, the arena is skipped and the coroutine sends an end result after
            // 20 seconds.
            RotCoroutiner.StartCoroutine(Wait());
        }
        else
            Service.Get<SignalManager>().goToNodeSignal.Dispatch("BattleArena");

    }

    private void SendTrackKing()
    {
        var dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
        Service.Get<SignalManager>().sendTrackSignal.Dispatch(new TrackNormalScenarioEnter(dungeonInfo.id));
    }

    private IEnumerator Wait()
    {
        yield return new WaitForSeconds(20);
        var dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
        // The frame count is derived from the 20-second wait. With a frameDefaultDeltaTime of 0.02
        // it would be 1000 frames.
        int elapsedFrames = (int)((double)20 / Service.Get<ConfigManager>().GetConstantConfig().frameDefaultDeltaTime);
        Service.Get<SignalManager>().sendScenarioBattleEndSignal.Dispatch(new SendScenarioBattleEndObject(true, 200, dungeonInfo.userExp, dungeonInfo.heroExp, Service.Get<GameStaticData>().battleID, elapsedFrames));
    }

    private bool IsCheat()
    {
        
        return Service.Get<GameStaticData>().autoClearMap;
    }

}
