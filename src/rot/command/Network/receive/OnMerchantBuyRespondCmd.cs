// Handles the reply to a merchant purchase: the items go to the inventory and the bought row is redrawn.
using Sfs2X.Entities.Data;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using rot.net.model;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnMerchantBuyRespondCmd : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        [Inject]
        public AddItemToInventorySignal addToInventorySignal { get; set; }

        public override void Execute()
        {
            AddRewards();
            int itemId = (int)WaitResponseShopData.Instance.cookie;
            GameObject popupObj = Service.Get<GameStaticData>().GetCachePopup(typeof(MerchantShopPopup));
            // Only an open popup is redrawn; a closed one reads the new state when it opens again.
            if (popupObj != null && NGUITools.GetActive(popupObj))
            {
                popupObj.GetComponent<MerchantShopPopup>().UpdateData(itemId);
            }
        }

        // The bought items, added with the reason the shop set before buying.
        private void AddRewards()
        {
            ISFSArray result = obj.GetSFSArray("result");
            Utils.AddResultToInventory(result, Service.Get<GameStaticData>().currentFeatureTracking, addToInventorySignal);
        }
    }
}
