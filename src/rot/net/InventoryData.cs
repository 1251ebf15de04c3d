/*
 * Groups the server's six lists of owned items, one for each kind; each starts as an empty array,
 * so an unfilled kind reads as owning none rather than null.
 */
namespace rot.net
{
    // Everything the player owns, as the server sends it.
    public class InventoryData
    {
        public HeroCollectItem[] heroCollectItems = new HeroCollectItem[0];
        public EquipmentCollectItem[] equipmentCollectItems = new EquipmentCollectItem[0];
        public ShardCollectItem[] shardCollectItems = new ShardCollectItem[0];
        public ScrollCollectItem[] scrollCollectItems = new ScrollCollectItem[0];
        public MaterialCollectItem[] materialCollectItems = new MaterialCollectItem[0];
        public SocketGemCollectItem[] socketGemCollectItems = new SocketGemCollectItem[0];
    }
}
