// Two first-time rank rewards shown side by side in one row.
public class SecondArenaRewardInitialUserData2Column : WrapContentData
{
    public SecondArenaRewardInitialUserData data1;
    public SecondArenaRewardInitialUserData data2;

    /// <summary>Column 1 or 2.</summary>
    public void MapValue(int column, SecondArenaRewardInitialUserData data)
    {
        if (column == 1) data1 = data;
        else data2 = data;
    }
}
