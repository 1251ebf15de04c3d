using Assets.Scripts.net.model.userdata;

namespace rot.net.model.receive
{
    // The reply to a second-arena battle end: the battle as logged, the player's new rank and
    // points, and the rewards.
    public class RecSecondArenaEnd : BaseRecModel
    {
        public BattleLog battleLog;
        public int currentRank;
        public int currentArenaPoint;
        public ItemInfo[] rewards = new ItemInfo[0];
    }
}
