namespace rot.net
{
    // A card of the two-of-a-kind board: its place (order, from 1), its picture, and whether it is
    // turned or matched (flipId is the flip that turned it).
    public class MapItem
    {
        public int id;
        public int order;
        public int cardId;
        public int flipId;
        public bool flipped;
        public bool matched;
    }
}
