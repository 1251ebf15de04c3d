// Handles the reply to a paid secret shop reset: one more reset bought, the new products, then the open popup rebuilt.
using Sfs2X.Entities.Data;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnResetSecretShopRespondCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            Service.Get<ConfigManager>().GetShopConfig().GetSecretShopResetInfo().purchasedCount++;
            Service.Get<ShopGeneralData>().secretShopProductIDs = new List<int>(obj.GetIntArray("secretShopProductIDs"));
            GameObject popupObj = Service.Get<GameStaticData>().GetCachePopup(typeof(SecretShopPopup));
            // Only an open popup is redrawn; a closed one reads the new state when it opens again.
            if (popupObj != null && NGUITools.GetActive(popupObj))
            {
                popupObj.GetComponent<SecretShopPopup>().UpdateData(true);
            }
        }
    }
}
