/*
 * Data model of a raid ticket reply: rewards per round, gold and experience as strings, second VIP
 * data and event drops, with per-hero experience changes inside each round.
 */
using rot.net.model;

public class RecUsingRaidTicket : BaseRecModel
{
    public Round[] rewards;

    public string currentGold;

    public string currentExp;

    public Assets.Scripts.net.model.userdata.SecondVipData secondVipData;

    public ItemInfo[] eventDrops;

    public RecUsingRaidTicket()
    {
    }

    /// <summary>
    /// Reads only the first round's gold; an empty rewards array throws here.
    /// </summary>
    public long GetGold()
    {
        return this.rewards[0].rewardGold;
    }

    public long GetUserExp()
    {
        return this.rewards[0].rewardExp;
    }
}

/// <summary>
/// One entry of the rewards array, holding experience, gold, VIP points, a pickup item, hero
/// experience changes and VIP promotion rewards.
/// </summary>
public class Round : WrapContentData
{
    public int rewardExp;

    public int rewardGold;

    public int addedSecondVipPoint;

    public ItemInfo pickupReward;

    public HeroExpData[] heroExpDataList;

    public Assets.Scripts.net.model.userdata.SecondVipPromotionRewardsByLevel[] secondVipPromotionRewards;

    public Round()
    {
    }
}

public class HeroExpData
{
    public int heroCollectId;

    public int level;

    public int exp;

    public HeroExpData()
    {
    }
}
