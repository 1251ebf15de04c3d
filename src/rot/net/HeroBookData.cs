/*
 * Answers hero-book questions by a linear scan of heroPages; a hero without a page counts as
 * neither had nor at max level.
 */
namespace rot.net
{
    // The hero book: a page for every hero the player has had.
    public class HeroBookData
    {
        public HeroPage[] heroPages = new HeroPage[0];

        private HeroPage Find(int heroId)
        {
            for (int i = 0; i < heroPages.Length; i++)
            {
                // The first page with a matching heroId wins, so a later duplicate page is never
                // read.
                if (heroPages[i].heroId == heroId) return heroPages[i];
            }
            return null;
        }

        public bool HasHero(int heroId)
        {
            return Find(heroId) != null;
        }

        public bool IsMaxLevelReached(int heroId)
        {
            HeroPage page = Find(heroId);
            return page != null && page.maxLevelReached;
        }
    }
}
