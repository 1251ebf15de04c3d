// An opponent hero's hp left when a crusade battle ends.
public class OpponentHeroStatus
{
    public int heroId;
    public int hp;

    public OpponentHeroStatus(int heroId, int hp)
    {
        this.heroId = heroId;
        this.hp = hp;
    }
}
