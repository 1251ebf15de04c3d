namespace rot.net
{
    // A formation the player has, and how far it is enhanced.
    public class Formation
    {
        public int configId;
        public int enhanceLevel;
    }
}
