/*
 * A RewardInfo preset for a random-equipment reward. Its equipment type, grade pair and quality
 * pair can be changed through setters that each return the same instance, so calls can be chained.
 */
using rot;
using rot.net;
using rot.net.model;
using System;

public class EquipmentRewardInfo : RewardInfo
{
    public EquipmentRewardInfo()
    {
        // With rate 1.0 and the RandomEquipment enum name as its type, GetItemInfoType on this
        // object returns RandomEquipment.
        this.rate = 1.0;
        this.type = ItemInfo.Type.RandomEquipment.ToString();
    }

    public EquipmentRewardInfo SetType(rot.net.EquipmentType type)
    {
        this.equipmentType = type;
        return this;
    }

    public EquipmentRewardInfo SetGrade(int[] grades)
    {
        this.gradeArray = grades;
        return this;
    }

    public EquipmentRewardInfo SetQuality(Quality[] qualities)
    {
        this.qualities = qualities;
        return this;
    }

    public rot.net.EquipmentType equipmentType = rot.net.EquipmentType.Weapon;

    public int[] gradeArray = new int[] { 1, 1 };

    public Quality[] qualities = new Quality[] { Quality.White, Quality.White };
}
