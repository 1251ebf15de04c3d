/*
 * Turns one server battle log into a row of the second-arena record list. The empty constructor
 * leaves every field at its default, and the other copies each log field one to one.
 */
using Assets.Scripts.net.model.userdata;

// One second-arena battle as the record list shows it.
public class SecondArenaRecordData : WrapContentData
{
    public bool win;
    public string timeInSeconds;
    public int attackerPostBattleArenaPoint;
    public int attackerArenaPointAdjustment;
    public string defenderId;
    public string defenderDisplayName;
    public string defenderAvatar;
    public int defenderLevelAtBattleTime;

    public SecondArenaRecordData()
    {
    }

    /// <summary>
    /// The log is dereferenced at once, so a null log throws NullReferenceException.
    /// </summary>
    public SecondArenaRecordData(BattleLog log)
    {
        win = log.win;
        timeInSeconds = log.timeInSeconds;
        attackerPostBattleArenaPoint = log.attackerPostBattleArenaPoint;
        attackerArenaPointAdjustment = log.attackerArenaPointAdjustment;
        defenderId = log.defenderId;
        defenderDisplayName = log.defenderDisplayName;
        defenderAvatar = log.defenderAvatar;
        defenderLevelAtBattleTime = log.defenderLevelAtBattleTime;
    }
}
