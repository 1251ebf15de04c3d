/// <summary>
/// Holds two double attack-delay values: monsterDelayAtk and bossDelayAtk.
/// </summary>
public class Constant
{
    public double monsterDelayAtk { get; set; }
    public double bossDelayAtk { get; set; }
}
