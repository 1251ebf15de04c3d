namespace rot.net
{
    // One page of the hero book: a hero met, whether its page was seen, the highest level it reached.
    public class HeroPage
    {
        public int heroId;
        public bool seen;
        public bool maxLevelReached;
    }
}
