/*
 * The members take the implicit values 0 to 15 in declaration order, so WinAnyScenario is 0 and
 * LevelUpAHeroOfClassYToLevelZ is 15. Inserting or reordering a member shifts every id after it.
 */
namespace rot.config
{
    // Main quest metric ids; a quest names the metric that advances it.
    public enum MainQuestMetric
    {
        WinAnyScenario,
        WinASpecificScenario,
        WinAnyScenario3Star,
        WinAnyScenarioWorld3Star,
        AcquireAHeroOfspecificStar,
        AcquireAnyHeroOfStarYFromScenario,
        AcquireAnyItemOfStarYFromDailyBoss,
        AcquireAnyItemOfStarYFromDefenseMode,
        AcquireAnyScrollFromElite,
        CompleteUltimateMission,
        DealCounterDamageByElementY,
        EarnGoldFromCrusade,
        EnhanceAnyFormation,
        EnhanceAnyFormationToLevelX,
        LevelAHeroUptoSpecificLevel,
        LevelUpAHeroOfClassYToLevelZ
    }
}
