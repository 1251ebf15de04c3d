// What ranking a hero up from one grade needs.
public class HeroRankupRequirement
{
    public int grade { get; set; }
    public int scrollCount { get; set; }
    public int gold { get; set; }
}
