// A second-arena season.
public class SeasonId
{
    public int id;
}
