namespace rot.net
{
    // The kind of equipment a random-equipment reward gives.
    public enum EquipmentType
    {
        Weapon,
        Armor,
        Accessory
    }
}
