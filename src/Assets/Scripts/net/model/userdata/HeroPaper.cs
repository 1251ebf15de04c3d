/*
 * Describes a hero a guild member lists for hire. It is built either empty, for JSON mapping, or
 * from a server object key by key. The guild looks it up by paperId, and AddHiringCount is its one
 * method that changes it.
 */
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // A hero a guild member puts up for hire, and its price in guild coin.
    public class HeroPaper
    {
        public string paperId;
        public string ownerUserId;
        public string ownerName;
        public int heroCollectId;
        public int heroConfigId;
        public int level;
        public int price;
        public int hiringCount;

        public HeroPaper()
        {
        }

        public HeroPaper(ISFSObject obj)
        {
            paperId = obj.GetUtfString("paperId");
            ownerUserId = obj.GetUtfString("ownerUserId");
            ownerName = obj.GetUtfString("ownerName");
            heroCollectId = obj.GetInt("heroCollectId");
            heroConfigId = obj.GetInt("heroConfigId");
            level = obj.GetInt("level");
            price = obj.GetInt("price");
            hiringCount = obj.GetInt("hiringCount");
        }

        /// <summary>
        /// Adds count to the running total with no bound or sign check; 3 hires plus 2 gives 5.
        /// </summary>
        public void AddHiringCount(int count)
        {
            hiringCount += count;
        }
    }
}
