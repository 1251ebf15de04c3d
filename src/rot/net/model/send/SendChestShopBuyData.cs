/*
 * Holds a chest-shop buy request and, under BUY_CHEST_SHOP, sends its product id and quantity as
 * two ints.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A chest-shop purchase: productId, quantity.
    public class SendChestShopBuyData : BaseReq
    {
        public ChestShopBuyRequestData data;

        public SendChestShopBuyData(ChestShopBuyRequestData data) : base(CmdId.BUY_CHEST_SHOP.ToString())
        {
            this.data = data;
        }

        public override ISFSObject GetParams()
        {
            // The held data is not sent whole; only these two members become keys.
            ISFSObject param = base.GetParams();
            param.PutInt("productId", data.productId);
            param.PutInt("quantity", data.quantity);
            return param;
        }
    }
}
