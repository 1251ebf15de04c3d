// A hero a guild member lends: the hero, its owner and the price in guild coin.
public class GuildBorrowItemData
{
    public HeroCollectData collectData;
    public string ownerName;
    public int price;
}
