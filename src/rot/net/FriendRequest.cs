namespace rot.net
{
    // A friend request the player received.
    public class FriendRequest
    {
        public string fromUserId;
        public string displayName;
        public string avatar;
        public int level;
    }
}
