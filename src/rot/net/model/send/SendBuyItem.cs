using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // A shop purchase: itemId, and a receipt when a store purchase pays for it (empty otherwise).
    public class SendBuyItem : BaseReq
    {
        public int itemId;
        public string receipt;

        public SendBuyItem(int itemId, string receipt = "") : base(CmdId.BUY_ITEM.ToString())
        {
            this.itemId = itemId;
            this.receipt = receipt;
        }

        public int GetItemId()
        {
            return itemId;
        }

        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("itemId", itemId);
            param.PutUtfString("receipt", receipt);
            return param;
        }
    }
}
