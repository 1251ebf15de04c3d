using rot.net.model;

namespace rot.net
{
    // A mailbox message and the gifts attached to it; receiveTimeInSeconds is text as the server sends it.
    public class Message
    {
        public enum Gift
        {
            Gold,
            Gem,
            Hero,
            Item,
            Scroll,
            RandomCoupon
        }

        public int id;
        public string title;
        public string content;
        public string sender;
        public string receiveTimeInSeconds = "0";
        public ItemInfo[] gifts = new ItemInfo[0];

        public long receiveTime()
        {
            return long.Parse(receiveTimeInSeconds);
        }
    }
}
