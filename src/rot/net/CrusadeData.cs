using System.Collections.Generic;

namespace rot.net
{
    // The crusade map: its nodes and the treasures opened on it.
    public class CrusadeData
    {
        public int[] nodes = new int[0];
        public int[] openedTreasures = new int[0];

        public void addOpenedTreasure(int nodeId)
        {
            List<int> list = new List<int>(openedTreasures);
            list.Add(nodeId);
            openedTreasures = list.ToArray();
        }
    }
}
