// Buys from the chest shop.
using rot.net;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    /// <summary>
    /// A Strange command: its injected properties are set before Execute runs, which passes the
    /// purchase data as it is to the connector.
    /// </summary>
    public class ChestShopBuyRequestCommand : Command
    {
        [Inject]
        public ChestShopBuyRequestData data { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        public override void Execute()
        {
            connector.SendChestShopBuyRequest(data);
        }
    }
}
