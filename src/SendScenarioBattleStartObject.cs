// Starting a scenario: which, the mate taken along, and the team.
public class SendScenarioBattleStartObject
{
    public int scenarioId;
    public string selectedFriendId;
    public Purpose selectedTeamId;

    public SendScenarioBattleStartObject(int scenarioId, string selectedFriendId, Purpose selectedTeamId)
    {
        this.scenarioId = scenarioId;
        this.selectedFriendId = selectedFriendId;
        this.selectedTeamId = selectedTeamId;
    }
}
