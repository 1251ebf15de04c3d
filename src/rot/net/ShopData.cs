namespace rot.net
{
    // The player's shop state: today's purchases and the free-trial draws.
    public class ShopData
    {
        public BoughtProductData[] boughtProductDatas = new BoughtProductData[0];
        public TrialItemData[] trialItemDatas = new TrialItemData[0];

        /// <summary>Null when the product has no free trial record.</summary>
        public TrialItemData GetTrialItemData(int itemId)
        {
            for (int i = 0; i < trialItemDatas.Length; i++)
            {
                if (trialItemDatas[i].itemId == itemId) return trialItemDatas[i];
            }
            return null;
        }
    }
}
