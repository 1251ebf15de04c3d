namespace rot.net
{
    // A friend as the friend list shows them, with their tower progress.
    public class FriendDetail
    {
        public string userId;
        public string displayName;
        public string avatar;
        public string exp = "0";
        public Assets.Scripts.net.model.userdata.LeaderBoardRank secondArenaLeaderBoardRank;
        public TowerData towerData = new TowerData();
    }
}
