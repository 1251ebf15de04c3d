namespace rot.config
{
    // A purchase of more hero or equipment inventory slots; nothing in this code base reads its
    // entries yet.
    public class InventorySlotProduct
    {
        public int id { get; set; }
        public int slots { get; set; }
        public int gem { get; set; }
    }
}
