/// <summary>
/// Summoning cost entry; ScrollSummoningConfig matches its star against a requested grade.
/// </summary>
public class ScrollSummoningRequire
{
    public ScrollSummoningRequire()
    {
    }

    public int id { get; set; }

    public int star { get; set; }

    public int requiredScrolls { get; set; }

    public int requiredGold { get; set; }
}
