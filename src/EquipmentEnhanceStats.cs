// What enhancing an equipment of one grade to one level gives: the percent added to its main
// stat, and the cost and success rate of getting there.
public class EquipmentEnhanceStats
{
    public int level { get; set; }
    public int grade { get; set; }
    public int gainStats { get; set; }
    public int gold { get; set; }
    public int rate { get; set; }
}
