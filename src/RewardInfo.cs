/*
 * Holds one reward entry read from configuration, and parses its type string into ItemInfo.Type
 * when asked. The copy constructor duplicates only the five loaded fields, not sortingOrder or
 * itemInfoType.
 */
using rot.net.model;
using System;
using UnityEngine;

public class RewardInfo
{
    public RewardInfo()
    {
    }

    public RewardInfo(RewardInfo rInfo)
    {
        this.rewardGroup = rInfo.rewardGroup;
        this.grade = rInfo.grade;
        this.type = rInfo.type;
        this.rate = rInfo.rate;
        this.value = rInfo.value;
    }

    public int rewardGroup { get; set; }

    public int grade { get; set; }

    public string type { get; set; }

    public double rate { get; set; }

    public int value { get; set; }

    public int sortingOrder { get; set; }

    public ItemInfo.Type itemInfoType { get; set; }

    public ItemInfo.Type GetItemInfoType()
    {
        // Enum.Parse is case-sensitive here and throws if type is null or names no ItemInfo.Type
        // member; this call does not update itemInfoType.
        return (ItemInfo.Type)Enum.Parse(typeof(ItemInfo.Type), this.type);
    }

    public void Log()
    {
        DLog.Log(string.Concat(new object[]
        {
            this.rewardGroup,
            ", ",
            this.grade,
            ", ",
            this.type,
            ", ",
            this.rate,
            ", ",
            this.value
        }));
    }
}
