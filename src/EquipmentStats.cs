// One equipment of the equipment config: its grade, slot type, main stat and number of gem
// sockets.
public class EquipmentStats
{
    public int id { get; set; }
    public string name { get; set; }
    public int grade { get; set; }
    public EquipmentType type { get; set; }
    public string mainStat { get; set; }
    public double mainValue { get; set; }
    public int sockets { get; set; }
}
