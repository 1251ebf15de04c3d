/*
 * Copies a server hero record into the game's HeroCollectData field by field; level defaults to 1
 * and the five equipment slots to 0.
 */
namespace rot.net
{
    // An owned hero as the server sends it.
    public class HeroCollectItem
    {
        public int collectId;
        public int configId;
        public int level = 1;
        public int exp;
        public int enchantLevel;
        public bool locked;
        public int[] equipmentIds = new int[5];

        public HeroCollectData ToHeroCollectData()
        {
            HeroCollectData data = new HeroCollectData();
            data.collectID = collectId;
            data.ID = configId;
            data.lv = level;
            data.exp = exp;
            data.enchantLv = enchantLevel;
            data.locked = locked;
            // Copies only as many slots as both arrays hold, e.g. 6 sent into 5 keeps the first 5
            // and skips the sixth.
            for (int i = 0; i < equipmentIds.Length && i < data.equipmentIDs.Length; i++)
            {
                data.equipmentIDs[i] = equipmentIds[i];
            }
            return data;
        }
    }
}
