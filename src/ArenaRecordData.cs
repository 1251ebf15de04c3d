// One arena battle in the player's record.
public class ArenaRecordData : WrapContentData
{
    public bool result;
    public int changeRank;
    public string opponentId;
    public string opponentName;
    public string opponentAvatarUrl;
    public int opponentLevel;
    public string battleEndTime;
}
