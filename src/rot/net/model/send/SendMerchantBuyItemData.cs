/*
 * Carries one merchant item id. The command name comes from CmdId.BUY_MERCHANT_ITEM, and GetParams
 * adds the id as an int under "itemId" to the base parameters.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "BUY_MERCHANT_ITEM": itemId.
    public class SendMerchantBuyItemData : BaseReq
    {
        public int itemId;

        public SendMerchantBuyItemData(int itemId) : base(CmdId.BUY_MERCHANT_ITEM.ToString())
        {
            this.itemId = itemId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("itemId", itemId);
            return param;
        }
    }
}
