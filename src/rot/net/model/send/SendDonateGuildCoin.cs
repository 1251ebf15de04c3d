/*
 * Sends the coin amount as the int "amount" under DONATE_GUILD_COIN.
 */
using core.drataTo.Network;
using Sfs2X.Entities.Data;

namespace rot.net.model.send
{
    // The request "DONATE_GUILD_COIN": amount.
    public class SendDonateGuildCoin : BaseReq
    {
        public int amount;

        public SendDonateGuildCoin(int amount) : base(CmdId.DONATE_GUILD_COIN.ToString())
        {
            this.amount = amount;
        }

        /// <summary>
        /// Any int, zero included, is passed through unchanged.
        /// </summary>
        public override ISFSObject GetParams()
        {
            ISFSObject param = base.GetParams();
            param.PutInt("amount", amount);
            return param;
        }
    }
}
