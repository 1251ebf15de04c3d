// The player's record of one scenario: entries today, clears, best clear time (seconds, 0 when
// never cleared) and whether the first-clear reward came.
public class ScenarioProgress
{
    public int scenarioId;
    public int enterCount;
    public int clearCount;
    public int bestTime;
    public bool receivedFirstTimeClearReward;
}
