// The end of a scenario battle: result, score, the exp it gives, the battle id and frames played.
public class SendScenarioBattleEndObject
{
    public bool result;
    public int score;
    public int userExp;
    public int heroExp;
    public string battleId;
    public int elapsedFrames;

    public SendScenarioBattleEndObject(bool result, int score, int userExp, int heroExp, string battleId, int elapsedFrames)
    {
        this.result = result;
        this.score = score;
        this.userExp = userExp;
        this.heroExp = heroExp;
        this.battleId = battleId;
        this.elapsedFrames = elapsedFrames;
    }
}
