/*
 * Buys an item: the request is stored in the shared request cache, its item id logged, and then it
 * is sent, so the cache holds it before any reply.
 */
using rot.net;
using rot.net.model.send;
using strange.extensions.command.impl;

namespace rot.command.Network.send
{
    public class SendBuyItemCommand : Command
    {
        [Inject]
        public SendBuyItem send { get; set; }

        [Inject]
        public ROTConnector connector { get; set; }

        [Inject]
        public CacheServerRequestData CacheServerRequestData { get; set; }

        public override void Execute()
        {
            this.CacheServerRequestData.buyItemRequest = this.send;
            GameLog.Log("buy item Id: " + this.send.GetItemId());
            this.connector.SendBuyItemRequest(this.send);
        }
    }
}
