namespace rot.net
{
    // A friend as the friend list shows them, with their tower progress.
    public class FriendDetail
    {
        public string userId;
        public string displayName;
        public string avatar;
        public int level;
        public TowerData towerData = new TowerData();
    }
}
