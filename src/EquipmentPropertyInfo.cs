// One stat line of an equipment: the stat, its value and what enhance or a gem adds to it.
public class EquipmentPropertyInfo
{
    public string propertyName;
    public int value;
    public int extraValue;
}
