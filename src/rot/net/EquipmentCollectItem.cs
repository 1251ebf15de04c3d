namespace rot.net
{
    // An owned equipment as the server sends it; uncompressedConfigId is what it was generated as.
    public class EquipmentCollectItem
    {
        public int collectId;
        public int enhanceLevel;
        public int[] sockets = new int[0];
        public EquipmentConfigId uncompressedConfigId;

        public EquipmentCollectData ToEquipmentCollectData()
        {
            EquipmentCollectData data = new EquipmentCollectData();
            data.collectID = collectId;
            data.enhanceLv = enhanceLevel;
            data.sockets = sockets;
            return data;
        }
    }
}
