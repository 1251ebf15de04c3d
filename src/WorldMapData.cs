/*
 * Progress lives in one array that grows only through Unlock, which appends an entry for an unseen
 * id and otherwise returns the existing one, so each id appears at most once. Queries scan the
 * array and read a missing entry as locked, uncleared, never entered and unrewarded. Recording a
 * completion or a clear also goes through Unlock, and a bestTime above 0 is what marks a clear.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;

// The player's progress over the scenario map: a scenario is unlocked once it has a progress
// entry; clearing one unlocks the next of its mode. Stars come from the best clear time.
public class WorldMapData
{
    public ScenarioProgress[] scenarioProgresses = new ScenarioProgress[0];
    public int[] receivedStarChests = new int[0];

    private static DungeonConfig Config()
    {
        return Service.Get<ConfigManager>().GetDungeonConfig();
    }

    /// <summary>Starts with the first normal scenario unlocked.</summary>
    public void InitDataTest()
    {
        List<DungeonInfo> normal = Config().GetAscendingDungeonInfo(DungeonMode.NORMAL);
        // Clearing the array first drops any earlier progress, so the first normal scenario ends
        // up as the only entry.
        scenarioProgresses = new ScenarioProgress[0];
        if (normal != null && normal.Count > 0)
        {
            Unlock(normal[0].id);
        }
    }

    public ScenarioProgress GetScenarioProgress(int scenarioId)
    {
        for (int i = 0; i < scenarioProgresses.Length; i++)
        {
            if (scenarioProgresses[i].scenarioId == scenarioId) return scenarioProgresses[i];
        }
        return null;
    }

    private ScenarioProgress Unlock(int scenarioId)
    {
        ScenarioProgress progress = GetScenarioProgress(scenarioId);
        if (progress == null)
        {
            progress = new ScenarioProgress();
            progress.scenarioId = scenarioId;
            // Copying into a list and back to an array appends one entry; an id that already has
            // an entry returns it unchanged.
            List<ScenarioProgress> list = new List<ScenarioProgress>(scenarioProgresses);
            list.Add(progress);
            scenarioProgresses = list.ToArray();
        }
        return progress;
    }

    public bool IsScenarioUnlocked(int scenarioId)
    {
        return GetScenarioProgress(scenarioId) != null;
    }

    public bool IsScenarioLocked(int scenarioId)
    {
        return !IsScenarioUnlocked(scenarioId);
    }

    public bool IsClearedScenario(int scenarioId, DungeonConfig config)
    {
        ScenarioProgress progress = GetScenarioProgress(scenarioId);
        return progress != null && progress.bestTime > 0;
    }

    public int GetEnterCount(int scenarioId)
    {
        ScenarioProgress progress = GetScenarioProgress(scenarioId);
        return progress == null ? 0 : progress.enterCount;
    }

    public bool HasReceiveFirstTimeClearReward(int scenarioId)
    {
        ScenarioProgress progress = GetScenarioProgress(scenarioId);
        return progress != null && progress.receivedFirstTimeClearReward;
    }

    /// <summary>0 uncleared; 1 cleared; 2 within the two-star time; 3 within the three-star time.</summary>
    public int Rating(int scenarioId, DungeonConfig config)
    {
        ScenarioProgress progress = GetScenarioProgress(scenarioId);
        DungeonInfo info = config.GetDungeon(scenarioId);
        if (progress == null || progress.bestTime <= 0 || info == null) return 0;
        // The three-star limit is checked first, so a time equal to both limits gives 3. With
        // threeStarTime 60 and twoStarTime 90, a best time of 60 gives 3, 75 gives 2 and 120 gives
        // 1.
        if (progress.bestTime <= info.threeStarTime) return 3;
        if (progress.bestTime <= info.twoStarTime) return 2;
        return 1;
    }

    /// <summary>Keeps the best time, marks the first clear and unlocks the next scenario of the mode.</summary>
    public void OnScenarioCompleted(int scenarioId, int time, DungeonConfig config)
    {
        ScenarioProgress progress = Unlock(scenarioId);
        // Only a first clear (bestTime 0 or less) or a strictly faster time replaces the record. A
        // time of 0 or less is stored as 1 so the scenario still reads as cleared.
        if (progress.bestTime <= 0 || time < progress.bestTime)
        {
            progress.bestTime = time > 0 ? time : 1;
        }
        progress.receivedFirstTimeClearReward = true;
        DungeonInfo info = config.GetDungeon(scenarioId);
        // A dungeon absent from the config is treated as the end of its mode, so nothing further
        // unlocks.
        int next = info == null ? DungeonConfig.END_OF_SCENARIO : config.GetNextDungeon(scenarioId, info.mode);
        if (next != DungeonConfig.END_OF_SCENARIO)
        {
            Unlock(next);
        }
    }

    /// <summary>Counts clears (a battle or raid sweeps) against the day's entries.</summary>
    public void SetClearCount(int scenarioId, int count)
    {
        ScenarioProgress progress = Unlock(scenarioId);
        // Both counters grow by count, so a sweep of 3 uses 3 of the day's entries that
        // GetEnterCount reports.
        progress.clearCount += count;
        progress.enterCount += count;
    }

    /// <summary>The unlocked scenario of the mode that comes last in the config's order.</summary>
    public ScenarioProgress GetHighestUnlockedScenario(DungeonMode mode)
    {
        ScenarioProgress highest = null;
        List<DungeonInfo> dungeons = Config().GetAscendingDungeonInfo(mode);
        // Walks the mode's dungeons in ascending config order and keeps the last one with an
        // entry, even past a gap.
        for (int i = 0; i < dungeons.Count; i++)
        {
            ScenarioProgress progress = GetScenarioProgress(dungeons[i].id);
            if (progress != null) highest = progress;
        }
        // With none unlocked, the mode's first dungeon is unlocked and returned; an empty mode
        // gets a fresh entry that is not stored.
        return highest ?? (dungeons.Count > 0 ? Unlock(dungeons[0].id) : new ScenarioProgress());
    }

    public bool CanMoveNextDungeon(int scenarioId)
    {
        DungeonInfo info = Config().GetDungeon(scenarioId);
        int next = info == null ? DungeonConfig.END_OF_SCENARIO : Config().GetNextDungeon(scenarioId, info.mode);
        return next != DungeonConfig.END_OF_SCENARIO && IsScenarioUnlocked(next);
    }

    public bool CanMovePreviousDungeon(int scenarioId)
    {
        DungeonInfo info = Config().GetDungeon(scenarioId);
        // Going back needs only a previous dungeon in the config, not that it is unlocked.
        return info != null && Config().GetPreviousDungeon(scenarioId, info.mode) != DungeonConfig.END_OF_SCENARIO;
    }

    public void UpdateStarChestData(int[] received)
    {
        if (received != null) receivedStarChests = received;
    }
}
