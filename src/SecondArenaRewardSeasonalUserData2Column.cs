// Two season-end rank rewards shown side by side in one row.
public class SecondArenaRewardSeasonalUserData2Column : WrapContentData
{
    public SecondArenaRewardSeasonalUserData data1;
    public SecondArenaRewardSeasonalUserData data2;

    /// <summary>Column 1 or 2.</summary>
    public void MapValue(int column, SecondArenaRewardSeasonalUserData data)
    {
        if (column == 1) data1 = data;
        else data2 = data;
    }
}
