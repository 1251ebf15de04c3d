/*
 * Tracks the scenario-clear event's reward ids in two arrays, one for rewards reached and one for
 * rewards claimed, each checked by a linear search.
 */
using System.Collections.Generic;

namespace Assets.Scripts.net.model.userdata
{
    // The scenario-clear event: rewards reached and rewards claimed, by id.
    public class ScenarioClearData
    {
        public int[] receivedIds = new int[0];
        public int[] claimedIds = new int[0];

        public bool CheckReceived(int id)
        {
            return System.Array.IndexOf(receivedIds, id) >= 0;
        }

        public bool CheckClaimed(int id)
        {
            return System.Array.IndexOf(claimedIds, id) >= 0;
        }

        public void SetClaimed(int id)
        {
            // The early return keeps claimedIds free of duplicates, so claiming id 4 twice leaves
            // one 4; receivedIds is not consulted.
            if (CheckClaimed(id)) return;
            List<int> list = new List<int>(claimedIds);
            list.Add(id);
            claimedIds = list.ToArray();
        }
    }
}
