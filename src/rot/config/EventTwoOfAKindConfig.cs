using System.Collections.Generic;

namespace rot.config
{
    // The "EventTwoOfAKindConfig" table: the cards, the rewards a board holds, and the final reward
    // for winning them all. The rewards keep which flip won them while the game runs.
    public class EventTwoOfAKindConfig : IConfig
    {
        public Dictionary<string, TOAKCard> cards = new Dictionary<string, TOAKCard>();
        public TOAKReward[] preloadRewards = new TOAKReward[0];
        public TOAKReward finalReward = new TOAKReward();

        public void MapValue()
        {
            foreach (KeyValuePair<string, TOAKCard> pair in cards) pair.Value.id = int.Parse(pair.Key);
        }

        public TOAKCard GetCardById(int id)
        {
            TOAKCard card;
            cards.TryGetValue(id.ToString(), out card);
            return card;
        }

        public TOAKReward[] GetPreloadRewards()
        {
            return preloadRewards;
        }

        public TOAKReward GetPreloadRewardById(int id)
        {
            return System.Array.Find(preloadRewards, r => r.id == id);
        }

        public TOAKReward GetFinalReward()
        {
            return finalReward;
        }

        public void SetFinalRewardReceived()
        {
            finalReward.flippedId = 0;
        }
    }
}
