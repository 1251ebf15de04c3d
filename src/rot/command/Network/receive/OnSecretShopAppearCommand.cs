// The server's notice that the secret shop has opened: its products, open from now for the configured duration.
using System.Collections.Generic;
using drataTo.Utils.Core;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnSecretShopAppearCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            ShopGeneralData shop = Service.Get<ShopGeneralData>();
            shop.secretShopProductIDs = new List<int>(obj.GetIntArray("secretShopProductIDs"));
            shop.secretShopOpenTime = Utils.GetCurrentTimeUTC();
        }
    }
}
