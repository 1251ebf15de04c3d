/*
 * Finds a card by its board place with a linear scan; no card at that order gives null.
 */
namespace rot.net
{
    // The two-of-a-kind board.
    public class Map
    {
        public MapItem[] items = new MapItem[0];

        public MapItem GetItemByOrder(int order)
        {
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].order == order) return items[i];
            }
            return null;
        }
    }
}
